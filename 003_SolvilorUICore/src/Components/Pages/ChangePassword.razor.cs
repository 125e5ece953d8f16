/*
 * Renders a password-change page for the signed-in user, building its markup by hand with a
 * RenderTreeBuilder. OnInitializedAsync looks up the current user. Until that lookup returns, the
 * page shows a spinner; with no user it shows a sign-in prompt and redirects to the login route.
 * For a signed-in user, an EditForm bound to the private ChangePasswordModel validates the three
 * fields through data annotations, and only a valid submit reaches HandleChangePassword. That
 * handler sends the current and new password to the auth service and records the outcome in the
 * error or success field, which the next render shows as an alert.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using FenneVik.Contracts.Auth;
using FenneVik.Shared.DTOs.Auth;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;

namespace Solvilor.UI.Core.Components.Pages;

[Route("/change-password")]
public class ChangePassword : ComponentBase
{
    [Inject] private NavigationManager NavigationManager { get; set; } = null!;
    [Inject] private IAuthStateProvider AuthStateProvider { get; set; } = null!;
    [Inject] private IAuthService AuthService { get; set; } = null!;

    /// <summary>
    /// Form model handed to the EditForm. It is replaced with a fresh instance after a successful
    /// change, which empties all three inputs and also gives the form a new validation context,
    /// because EditForm rebuilds its EditContext whenever its Model reference changes.
    /// </summary>
    private ChangePasswordModel _model = new();
    private UserInfo? _user;
    /// <summary>
    /// Starts true so that the first render, which runs while OnInitializedAsync is still awaiting
    /// the user lookup, shows the spinner rather than the sign-in prompt.
    /// </summary>
    private bool _isLoading = true;
    private string? _errorMessage;
    private string? _successMessage;
    /// <summary>
    /// True while a change request is in flight. BuildFormContent reads it to disable every input
    /// and the submit button, and to swap the button label for a spinner.
    /// </summary>
    private bool _isSubmitting;

    /// <summary>
    /// Sequence numbers are fixed literals per source position so the renderer can diff successive
    /// trees. Each branch keeps its own numbers (6 for the spinner, 7 for the sign-in prompt, 8
    /// onward for the form). The three outer divs opened here are closed at the end whichever
    /// branch ran.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "container");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "row justify-content-center mt-5");
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "col-md-6 col-lg-4");

        // The spinner shows only while no user is known and loading is still under way. Once
        // OnInitializedAsync sets _isLoading to false, a null user falls to the sign-in branch,
        // which stays visible until the redirect takes effect.
        if (_isLoading && _user == null)
        {
            builder.AddMarkupContent(6,
                "<div class=\"text-center\"><div class=\"spinner-border\" role=\"status\">" +
                "<span class=\"visually-hidden\">Loading...</span></div></div>");
        }
        else if (_user == null)
        {
            builder.AddMarkupContent(7,
                "<div class=\"alert alert-warning\" role=\"alert\"><h4 class=\"alert-heading\">Not Authenticated</h4>\r\n" +
                "                    <p>You need to sign in to change your password.</p>\r\n" +
                "                    <hr>\r\n" +
                "                    <a href=\"/login\" class=\"btn btn-primary\">Sign In</a></div>");
        }
        else
        {
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "card shadow");
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "card-body");
            builder.AddMarkupContent(12, "<h4 class=\"card-title text-center mb-4\">Change Password</h4>");

            if (!string.IsNullOrEmpty(_errorMessage))
            {
                builder.OpenElement(13, "div");
                builder.AddAttribute(14, "class", "alert alert-danger");
                builder.AddAttribute(15, "role", "alert");
                builder.AddContent(16, _errorMessage);
                builder.CloseElement();
            }

            if (!string.IsNullOrEmpty(_successMessage))
            {
                builder.OpenElement(17, "div");
                builder.AddAttribute(18, "class", "alert alert-success");
                builder.AddAttribute(19, "role", "alert");
                builder.AddContent(20, _successMessage);
                builder.CloseElement();
            }

            builder.OpenComponent<EditForm>(21);
            builder.AddAttribute(22, "Model", _model);
            // Invoked only when DataAnnotationsValidator reports no errors, so an invalid submit
            // never reaches HandleChangePassword. Because the callback is created with this
            // component as receiver, the component re-renders when the handler yields at its await
            // and again when it finishes.
            builder.AddAttribute(23, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleChangePassword));
            builder.AddAttribute(24, "FormName", "ChangePasswordForm");
            // The EditContext passed to the fragment is ignored. BuildFormContent reads _model and
            // _isSubmitting straight from the component on each render.
            builder.AddAttribute(25, "ChildContent", (RenderFragment<EditContext>)(_ => BuildFormContent));
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Each field is wired the same way. Value and ValueChanged keep the model property in step
    /// with the input, and ValueExpression and the ValidationMessage's For point at the same
    /// property so that field's errors appear beneath it.
    /// </summary>
    private void BuildFormContent(RenderTreeBuilder builder)
    {
        // Runs the annotations on ChangePasswordModel when the form is validated. Without it,
        // validation would find no messages and every submit would count as valid.
        builder.OpenComponent<DataAnnotationsValidator>(26);
        builder.CloseComponent();
        builder.AddMarkupContent(27, "\r\n\r\n                            ");

        builder.OpenElement(28, "div");
        builder.AddAttribute(29, "class", "mb-3");
        builder.AddMarkupContent(30, "<label for=\"currentPassword\" class=\"form-label\">Current Password</label>\r\n                                ");
        builder.OpenComponent<InputText>(31);
        builder.AddAttribute(32, "id", "currentPassword");
        builder.AddAttribute(33, "type", "password");
        builder.AddAttribute(34, "class", "form-control");
        builder.AddAttribute(35, "placeholder", "Enter current password");
        builder.AddAttribute(36, "disabled", _isSubmitting);
        builder.AddAttribute(37, "Value", _model.CurrentPassword);
        builder.AddAttribute(38, "ValueChanged", EventCallback.Factory.Create<string>(this, value => _model.CurrentPassword = value));
        builder.AddAttribute(39, "ValueExpression", (Expression<Func<string>>)(() => _model.CurrentPassword));
        builder.CloseComponent();
        builder.AddMarkupContent(40, "\r\n                                ");
        builder.OpenComponent<ValidationMessage<string>>(41);
        builder.AddAttribute(42, "For", (Expression<Func<string>>)(() => _model.CurrentPassword));
        builder.CloseComponent();
        builder.CloseElement();
        builder.AddMarkupContent(43, "\r\n\r\n                            ");

        builder.OpenElement(44, "div");
        builder.AddAttribute(45, "class", "mb-3");
        builder.AddMarkupContent(46, "<label for=\"newPassword\" class=\"form-label\">New Password</label>\r\n                                ");
        builder.OpenComponent<InputText>(47);
        builder.AddAttribute(48, "id", "newPassword");
        builder.AddAttribute(49, "type", "password");
        builder.AddAttribute(50, "class", "form-control");
        builder.AddAttribute(51, "placeholder", "Enter new password");
        builder.AddAttribute(52, "disabled", _isSubmitting);
        builder.AddAttribute(53, "Value", _model.NewPassword);
        builder.AddAttribute(54, "ValueChanged", EventCallback.Factory.Create<string>(this, value => _model.NewPassword = value));
        builder.AddAttribute(55, "ValueExpression", (Expression<Func<string>>)(() => _model.NewPassword));
        builder.CloseComponent();
        builder.AddMarkupContent(56, "\r\n                                ");
        builder.OpenComponent<ValidationMessage<string>>(57);
        builder.AddAttribute(58, "For", (Expression<Func<string>>)(() => _model.NewPassword));
        builder.CloseComponent();
        builder.CloseElement();
        builder.AddMarkupContent(59, "\r\n\r\n                            ");

        builder.OpenElement(60, "div");
        builder.AddAttribute(61, "class", "mb-3");
        builder.AddMarkupContent(62, "<label for=\"confirmPassword\" class=\"form-label\">Confirm New Password</label>\r\n                                ");
        builder.OpenComponent<InputText>(63);
        builder.AddAttribute(64, "id", "confirmPassword");
        builder.AddAttribute(65, "type", "password");
        builder.AddAttribute(66, "class", "form-control");
        builder.AddAttribute(67, "placeholder", "Confirm new password");
        builder.AddAttribute(68, "disabled", _isSubmitting);
        builder.AddAttribute(69, "Value", _model.ConfirmPassword);
        builder.AddAttribute(70, "ValueChanged", EventCallback.Factory.Create<string>(this, value => _model.ConfirmPassword = value));
        builder.AddAttribute(71, "ValueExpression", (Expression<Func<string>>)(() => _model.ConfirmPassword));
        builder.CloseComponent();
        builder.AddMarkupContent(72, "\r\n                                ");
        builder.OpenComponent<ValidationMessage<string>>(73);
        builder.AddAttribute(74, "For", (Expression<Func<string>>)(() => _model.ConfirmPassword));
        builder.CloseComponent();
        builder.CloseElement();
        builder.AddMarkupContent(75, "\r\n\r\n                            ");

        builder.OpenElement(76, "div");
        builder.AddAttribute(77, "class", "d-grid gap-2");
        builder.OpenElement(78, "button");
        builder.AddAttribute(79, "type", "submit");
        builder.AddAttribute(80, "class", "btn btn-primary");
        builder.AddAttribute(81, "disabled", _isSubmitting);
        if (_isSubmitting)
        {
            builder.AddMarkupContent(82, "<span class=\"spinner-border spinner-border-sm me-2\" role=\"status\" aria-hidden=\"true\"></span>\r\n                                        ");
            builder.AddMarkupContent(83, "<span>Changing password...</span>");
        }
        else
        {
            builder.AddMarkupContent(84, "<span>Change Password</span>");
        }
        builder.CloseElement();
        builder.AddMarkupContent(85, "\r\n                                ");
        builder.AddMarkupContent(86, "<a href=\"/account\" class=\"btn btn-outline-secondary\">Cancel</a>");
        builder.CloseElement();
    }

    /// <summary>
    /// Awaits the user lookup once per component instance. A null result both leads to the sign-in
    /// prompt on the next render and navigates to the login route.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        _user = await AuthStateProvider.GetCurrentUserAsync();
        _isLoading = false;

        if (_user == null)
        {
            NavigationManager.NavigateTo("/login");
        }
    }

    /// <summary>
    /// Both messages are cleared before the await so that an alert from an earlier attempt doesn't
    /// show beside the in-flight spinner; afterwards at most one of them is set.
    /// </summary>
    private async Task HandleChangePassword()
    {
        _errorMessage = null;
        _successMessage = null;
        _isSubmitting = true;

        try
        {
            // ConfirmPassword is not sent; it is checked only on the client by the Compare
            // attribute.
            var request = new ChangePasswordRequest(_model.CurrentPassword, _model.NewPassword);
            await AuthService.ChangePasswordAsync(request);

            _successMessage = "Password changed successfully!";
            _model = new ChangePasswordModel();
        }
        catch (Exception ex)
        {
            // Any exception from the service is shown as its message text. The model is kept, so
            // the user can correct the entries and resubmit.
            _errorMessage = ex.Message;
        }
        finally
        {
            // Runs on success and failure alike, so the form is re-enabled after every attempt.
            _isSubmitting = false;
        }
    }

    /// <summary>
    /// Validation rules for the form. For example, a new password of 7 characters fails
    /// MinLength(8), and a confirmation that differs from it in any character fails Compare; each
    /// failure shows its message under that field.
    /// </summary>
    private class ChangePasswordModel
    {
        [Required(ErrorMessage = "Current password is required")]
        public string CurrentPassword { get; set; } = string.Empty;

        [Required(ErrorMessage = "New password is required")]
        [MinLength(8, ErrorMessage = "Password must be at least 8 characters")]
        public string NewPassword { get; set; } = string.Empty;

        [Required(ErrorMessage = "Please confirm your password")]
        [Compare(nameof(NewPassword), ErrorMessage = "Passwords do not match")]
        public string ConfirmPassword { get; set; } = string.Empty;
    }
}
