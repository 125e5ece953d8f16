#pragma warning disable 1591

namespace Solvilor.UI.Core.Components.Shared
{
    #line hidden
    using System;
    using Microsoft.AspNetCore.Components;
    public class AppErrorBoundary : ComponentBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<Microsoft.AspNetCore.Components.Web.ErrorBoundary>(0);
            __builder.AddAttribute(1, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddContent(2, 
#nullable restore
#line 4 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Shared\AppErrorBoundary.razor"
     ChildContent

#line default
#line hidden
#nullable disable
                );
            }
            ));
            __builder.AddAttribute(3, "ErrorContent", (Microsoft.AspNetCore.Components.RenderFragment<System.Exception>)((ex) => (__builder2) => {
                __builder2.OpenElement(4, "div");
                __builder2.AddAttribute(5, "class", "container py-5");
                __builder2.OpenElement(6, "div");
                __builder2.AddAttribute(7, "class", "row justify-content-center");
                __builder2.OpenElement(8, "div");
                __builder2.AddAttribute(9, "class", "col-md-8 col-lg-6");
                __builder2.OpenElement(10, "div");
                __builder2.AddAttribute(11, "class", "card border-danger shadow-sm");
                __builder2.OpenElement(12, "div");
                __builder2.AddAttribute(13, "class", "card-body text-center");
                __builder2.AddMarkupContent(14, "<div class=\"mb-3\"><i class=\"bi bi-exclamation-triangle-fill text-danger\" style=\"font-size: 3rem;\"></i></div>\r\n                            ");
                __builder2.AddMarkupContent(15, "<h4 class=\"card-title text-danger\">Something went wrong</h4>\r\n                            ");
                __builder2.AddMarkupContent(16, "<p class=\"card-text text-muted mb-4\">\r\n                                An unexpected error occurred. Please try again or contact support if the problem persists.\r\n                            </p>");
#nullable restore
#line 17 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Shared\AppErrorBoundary.razor"
                             if (_showDetails)
                            {

#line default
#line hidden
#nullable disable
                __builder2.OpenElement(17, "div");
                __builder2.AddAttribute(18, "class", "alert alert-danger text-start mb-3");
                __builder2.AddAttribute(19, "role", "alert");
                __builder2.AddMarkupContent(20, "<h6 class=\"alert-heading\">Error Details</h6>\r\n                                    <hr>\r\n                                    ");
                __builder2.OpenElement(21, "p");
                __builder2.AddAttribute(22, "class", "mb-1");
                __builder2.AddMarkupContent(23, "<strong>Type:</strong> ");
                __builder2.AddContent(24, 
#nullable restore
#line 22 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Shared\AppErrorBoundary.razor"
                                              ex.GetType().Name

#line default
#line hidden
#nullable disable
                );
                __builder2.CloseElement();
                __builder2.AddMarkupContent(25, "\r\n                                    ");
                __builder2.OpenElement(26, "p");
                __builder2.AddAttribute(27, "class", "mb-0 text-break");
                __builder2.AddAttribute(28, "style", "font-size: 0.875rem;");
                __builder2.AddMarkupContent(29, "<strong>Message:</strong> ");
                __builder2.AddContent(30, 
#nullable restore
#line 23 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Shared\AppErrorBoundary.razor"
                                                                              ex.Message

#line default
#line hidden
#nullable disable
                );
                __builder2.CloseElement();
                __builder2.CloseElement();
#nullable restore
#line 24 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Shared\AppErrorBoundary.razor"
                            }

#line default
#line hidden
#nullable disable
                __builder2.OpenElement(31, "div");
                __builder2.AddAttribute(32, "class", "d-flex justify-content-center gap-2");
                __builder2.OpenElement(33, "button");
                __builder2.AddAttribute(34, "class", "btn btn-danger");
                __builder2.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(35, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 28 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Shared\AppErrorBoundary.razor"
                                                  Recover

#line default
#line hidden
#nullable disable
                ));
                __builder2.AddMarkupContent(36, "<i class=\"bi bi-arrow-clockwise me-1\"></i> Try Again\r\n                                ");
                __builder2.CloseElement();
                __builder2.AddMarkupContent(37, "\r\n                                ");
                __builder2.OpenElement(38, "button");
                __builder2.AddAttribute(39, "class", "btn btn-outline-secondary");
                __builder2.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(40, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 31 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Shared\AppErrorBoundary.razor"
                                                              ToggleDetails

#line default
#line hidden
#nullable disable
                ));
                __builder2.AddMarkupContent(41, "<i class=\"bi bi-info-circle me-1\"></i> ");
                __builder2.AddContent(42, 
#nullable restore
#line 32 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Shared\AppErrorBoundary.razor"
                                                                                               _showDetails ? "Hide Details" : "Show Details"

#line default
#line hidden
#nullable disable
                );
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.CloseElement();
            }
            ));
            __builder.AddComponentReferenceCapture(43, (__value) => {
#nullable restore
#line 1 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Shared\AppErrorBoundary.razor"
                     _errorBoundary = (Microsoft.AspNetCore.Components.Web.ErrorBoundary)__value;

#line default
#line hidden
#nullable disable
            }
            );
            __builder.CloseComponent();
        }
        #pragma warning restore 1998
#nullable restore
#line 51 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Shared\AppErrorBoundary.razor"
       
    private Microsoft.AspNetCore.Components.Web.ErrorBoundary? _errorBoundary;
    private bool _showDetails;

    [Parameter]
    public RenderFragment? ChildContent { get; set; }

    private void Recover()
    {
        _showDetails = false;
        _errorBoundary?.Recover();
    }

    private void ToggleDetails()
    {
        _showDetails = !_showDetails;
    }

#line default
#line hidden
#nullable disable
    }
}
#pragma warning restore 1591
