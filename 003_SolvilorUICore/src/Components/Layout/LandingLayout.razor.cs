#pragma warning disable 1591

namespace Solvilor.UI.Core.Components.Layout
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
#nullable restore
#line 1 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
using FenneVik.Contracts.Auth;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
using FenneVik.Shared.DTOs.Auth;

#line default
#line hidden
#nullable disable
    public class LandingLayout : LayoutComponentBase, IDisposable
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "landing-page");
            __builder.AddAttribute(2, "data-bs-theme", "dark");
            __builder.AddAttribute(3, "b-xkp0izcw5y");
            __builder.OpenElement(4, "div");
            __builder.AddAttribute(5, "class", "landing-utility-bar");
            __builder.AddAttribute(6, "b-xkp0izcw5y");
            __builder.OpenElement(7, "div");
            __builder.AddAttribute(8, "class", "container d-flex align-items-center justify-content-between");
            __builder.AddAttribute(9, "b-xkp0izcw5y");
            __builder.AddMarkupContent(10, "<span class=\"utility-tagline\" b-xkp0izcw5y>The Next Generation MMO Experience</span>\r\n            ");
            __builder.OpenElement(11, "div");
            __builder.AddAttribute(12, "class", "d-flex align-items-center gap-2");
            __builder.AddAttribute(13, "b-xkp0izcw5y");
            __builder.OpenComponent<Solvilor.UI.Core.Components.Shared.ThemeToggle>(14);
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(15, "\r\n\r\n    ");
            __builder.OpenElement(16, "nav");
            __builder.AddAttribute(17, "class", "landing-navbar");
            __builder.AddAttribute(18, "b-xkp0izcw5y");
            __builder.OpenElement(19, "div");
            __builder.AddAttribute(20, "class", "container d-flex align-items-center justify-content-between");
            __builder.AddAttribute(21, "b-xkp0izcw5y");
            __builder.AddMarkupContent(22, "<a class=\"landing-brand\" href b-xkp0izcw5y><span class=\"brand-icon bi bi-hexagon-fill\" b-xkp0izcw5y></span>\r\n                <span class=\"brand-text\" b-xkp0izcw5y>CALDENEX</span><span class=\"brand-accent\" b-xkp0izcw5y>VERSE</span></a>\r\n\r\n            ");
            __builder.AddMarkupContent(23, "<div class=\"landing-nav-links d-none d-md-flex align-items-center gap-1\" b-xkp0izcw5y><a href class=\"landing-nav-link\" b-xkp0izcw5y>Home</a>\r\n                <a href=\"games\" class=\"landing-nav-link\" b-xkp0izcw5y>Games</a>\r\n                <a href=\"downloads\" class=\"landing-nav-link\" b-xkp0izcw5y>Download</a>\r\n                <a href=\"news\" class=\"landing-nav-link\" b-xkp0izcw5y>News</a>\r\n                <a href=\"store\" class=\"landing-nav-link\" b-xkp0izcw5y>Store</a>\r\n                <a href=\"community\" class=\"landing-nav-link\" b-xkp0izcw5y>Community</a></div>\r\n\r\n            ");
            __builder.OpenElement(24, "div");
            __builder.AddAttribute(25, "class", "d-flex align-items-center gap-2");
            __builder.AddAttribute(26, "b-xkp0izcw5y");
#nullable restore
#line 37 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
                 if (_isAuthenticated)
                {

#line default
#line hidden
#nullable disable
            __builder.AddMarkupContent(27, "<a href=\"account\" class=\"btn-nav-outline\" b-xkp0izcw5y>Dashboard</a>");
#nullable restore
#line 39 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
                }
                else
                {

#line default
#line hidden
#nullable disable
            __builder.AddMarkupContent(28, "<a href=\"login\" class=\"btn-nav-outline\" b-xkp0izcw5y>Sign In</a>\r\n                    ");
            __builder.AddMarkupContent(29, "<a href=\"register\" class=\"btn-nav-primary\" b-xkp0izcw5y>Play Free</a>");
#nullable restore
#line 43 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
                }

#line default
#line hidden
#nullable disable
            __builder.OpenElement(30, "button");
            __builder.AddAttribute(31, "class", "landing-hamburger d-md-none");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(32, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 46 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
                              ToggleMobileMenu

#line default
#line hidden
#nullable disable
            ));
            __builder.AddAttribute(33, "b-xkp0izcw5y");
            __builder.AddMarkupContent(34, "<span class=\"bi bi-list\" b-xkp0izcw5y></span>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(35, "\r\n        <div class=\"navbar-glow-line\" b-xkp0izcw5y></div>");
            __builder.CloseElement();
#nullable restore
#line 50 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
        if (_mobileMenuOpen)
        {

#line default
#line hidden
#nullable disable
            __builder.OpenElement(36, "div");
            __builder.AddAttribute(37, "class", "landing-mobile-overlay");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(38, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 51 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
                                    ToggleMobileMenu

#line default
#line hidden
#nullable disable
            ));
            __builder.AddAttribute(39, "b-xkp0izcw5y");
            __builder.CloseElement();
            __builder.AddMarkupContent(40, "\r\n        ");
            __builder.OpenElement(41, "div");
            __builder.AddAttribute(42, "class", "landing-mobile-menu");
            __builder.AddAttribute(43, "b-xkp0izcw5y");
            __builder.OpenElement(44, "a");
            __builder.AddAttribute(45, "href", "");
            __builder.AddAttribute(46, "class", "mobile-nav-link");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(47, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 53 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
                                                            ToggleMobileMenu

#line default
#line hidden
#nullable disable
            ));
            __builder.AddAttribute(48, "b-xkp0izcw5y");
            __builder.AddContent(49, "Home");
            __builder.CloseElement();
            __builder.AddMarkupContent(50, "\r\n            ");
            __builder.OpenElement(51, "a");
            __builder.AddAttribute(52, "href", "games");
            __builder.AddAttribute(53, "class", "mobile-nav-link");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(54, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 54 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
                                                                      ToggleMobileMenu

#line default
#line hidden
#nullable disable
            ));
            __builder.AddAttribute(55, "b-xkp0izcw5y");
            __builder.AddContent(56, "Games");
            __builder.CloseElement();
            __builder.AddMarkupContent(57, "\r\n            ");
            __builder.OpenElement(58, "a");
            __builder.AddAttribute(59, "href", "news");
            __builder.AddAttribute(60, "class", "mobile-nav-link");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(61, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 55 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
                                                                    ToggleMobileMenu

#line default
#line hidden
#nullable disable
            ));
            __builder.AddAttribute(62, "b-xkp0izcw5y");
            __builder.AddContent(63, "News");
            __builder.CloseElement();
            __builder.AddMarkupContent(64, "\r\n            ");
            __builder.OpenElement(65, "a");
            __builder.AddAttribute(66, "href", "store");
            __builder.AddAttribute(67, "class", "mobile-nav-link");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(68, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 56 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
                                                                      ToggleMobileMenu

#line default
#line hidden
#nullable disable
            ));
            __builder.AddAttribute(69, "b-xkp0izcw5y");
            __builder.AddContent(70, "Store");
            __builder.CloseElement();
            __builder.AddMarkupContent(71, "\r\n            ");
            __builder.OpenElement(72, "a");
            __builder.AddAttribute(73, "href", "community");
            __builder.AddAttribute(74, "class", "mobile-nav-link");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(75, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 57 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
                                                                                 ToggleMobileMenu

#line default
#line hidden
#nullable disable
            ));
            __builder.AddAttribute(76, "b-xkp0izcw5y");
            __builder.AddContent(77, "Community");
            __builder.CloseElement();
            __builder.CloseElement();
#nullable restore
#line 59 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
        }

#line default
#line hidden
#nullable disable
            __builder.OpenElement(78, "main");
            __builder.AddAttribute(79, "class", "landing-content");
            __builder.AddAttribute(80, "b-xkp0izcw5y");
            __builder.AddContent(81, 
#nullable restore
#line 63 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
                 Body

#line default
#line hidden
#nullable disable
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(82, "\r\n\r\n    ");
            __builder.OpenElement(83, "footer");
            __builder.AddAttribute(84, "class", "landing-footer");
            __builder.AddAttribute(85, "b-xkp0izcw5y");
            __builder.AddMarkupContent(86, "<div class=\"footer-glow-line\" b-xkp0izcw5y></div>\r\n        ");
            __builder.OpenElement(87, "div");
            __builder.AddAttribute(88, "class", "container");
            __builder.AddAttribute(89, "b-xkp0izcw5y");
            __builder.AddMarkupContent(90, "<div class=\"row g-4 py-4\" b-xkp0izcw5y><div class=\"col-lg-4 col-md-6\" b-xkp0izcw5y><div class=\"footer-brand\" b-xkp0izcw5y><span class=\"brand-icon bi bi-hexagon-fill\" b-xkp0izcw5y></span>\r\n                        <span class=\"brand-text\" b-xkp0izcw5y>CALDENEX</span><span class=\"brand-accent\" b-xkp0izcw5y>VERSE</span></div>\r\n                    <p class=\"footer-description mt-2\" b-xkp0izcw5y>\r\n                        An immersive MMO shooter experience. Build, trade, craft, and conquer in a persistent universe.\r\n                    </p></div>\r\n                <div class=\"col-lg-2 col-md-3 col-6\" b-xkp0izcw5y><h6 class=\"footer-heading\" b-xkp0izcw5y>Explore</h6>\r\n                    <ul class=\"footer-links\" b-xkp0izcw5y><li b-xkp0izcw5y><a href=\"games\" b-xkp0izcw5y>Games</a></li>\r\n                        <li b-xkp0izcw5y><a href=\"news\" b-xkp0izcw5y>News</a></li>\r\n                        <li b-xkp0izcw5y><a href=\"store\" b-xkp0izcw5y>Store</a></li>\r\n                        <li b-xkp0izcw5y><a href=\"community\" b-xkp0izcw5y>Community</a></li></ul></div>\r\n                <div class=\"col-lg-2 col-md-3 col-6\" b-xkp0izcw5y><h6 class=\"footer-heading\" b-xkp0izcw5y>Legal</h6>\r\n                    <ul class=\"footer-links\" b-xkp0izcw5y><li b-xkp0izcw5y><a href=\"privacy\" b-xkp0izcw5y>Privacy Policy</a></li>\r\n                        <li b-xkp0izcw5y><a href=\"terms\" b-xkp0izcw5y>Terms of Service</a></li>\r\n                        <li b-xkp0izcw5y><a href=\"gdpr\" b-xkp0izcw5y>GDPR Compliance</a></li></ul></div>\r\n                <div class=\"col-lg-4 col-md-6\" b-xkp0izcw5y><h6 class=\"footer-heading\" b-xkp0izcw5y>Stay Connected</h6>\r\n                    <p class=\"footer-description\" b-xkp0izcw5y>Subscribe to our newsletter for game updates, events, and exclusive offers.</p>\r\n                    <div class=\"d-flex gap-2 mt-2\" b-xkp0izcw5y><a href=\"newsletter\" class=\"btn-footer-cta\" b-xkp0izcw5y>Subscribe</a>\r\n                        <a href=\"register\" class=\"btn-footer-cta\" style=\"background: transparent; border: 1px solid rgba(255,255,255,0.2);\" b-xkp0izcw5y>Create Account</a></div></div></div>\r\n            ");
            __builder.OpenElement(91, "div");
            __builder.AddAttribute(92, "class", "footer-bottom");
            __builder.AddAttribute(93, "b-xkp0izcw5y");
            __builder.OpenElement(94, "p");
            __builder.AddAttribute(95, "b-xkp0izcw5y");
            __builder.AddContent(96, "© ");
            __builder.AddContent(97, 
#nullable restore
#line 96 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
                     DateTime.UtcNow.Year

#line default
#line hidden
#nullable disable
            );
            __builder.AddContent(98, " Caldenex Simulations LLC. All rights reserved.");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(99, "\r\n\r\n");
            __builder.OpenComponent<Solvilor.UI.Core.Components.Shared.ToastContainer>(100);
            __builder.CloseComponent();
        }
        #pragma warning restore 1998
#nullable restore
#line 102 "C:\Users\zenlelin\Desktop\Workspace\MMORPG-GAME\Solvilor.UI.Core\Components\Layout\LandingLayout.razor"
       

    private bool _isAuthenticated;
    private bool _mobileMenuOpen;

    protected override async Task OnInitializedAsync()
    {
        AuthStateProvider.AuthenticationStateChanged += OnAuthChanged;
        var user = await AuthStateProvider.GetCurrentUserAsync();
        _isAuthenticated = user != null;
    }

    private void OnAuthChanged(UserInfo? user)
    {
        _isAuthenticated = user != null;
        InvokeAsync(StateHasChanged);
    }

    private void ToggleMobileMenu()
    {
        _mobileMenuOpen = !_mobileMenuOpen;
    }

    [Inject] private NavigationManager NavigationManager { get; set; } = default!;
    [Inject] private IAuthStateProvider AuthStateProvider { get; set; } = default!;

    public void Dispose()
    {
        AuthStateProvider.AuthenticationStateChanged -= OnAuthChanged;
    }

#line default
#line hidden
#nullable disable
    }
}
#pragma warning restore 1591
