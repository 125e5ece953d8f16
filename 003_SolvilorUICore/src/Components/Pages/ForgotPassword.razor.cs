/*
 * Runs a two-step password reset. The first form takes an email and asks the auth service to send
 * a code. On success the page flips _codeSent and shows a second form for the code and a new
 * password typed twice, then confirms the reset and moves to /login. Both handlers share the same
 * state: they clear the alerts, set _isLoading while the service call runs, and record the outcome
 * in _errorMessage or _successMessage. The reset step takes the email from the first step's model,
 * and EditForm calls a handler only after the data-annotation rules on the two nested model
 * classes pass.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Threading.Tasks;
using FenneVik.Contracts.Auth;
using FenneVik.Shared.DTOs.Auth;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Solvilor.UI.Core.Components.Pages;

/// <summary>
/// The router renders this component at /forgot-password; the page links to /login, and a
/// successful reset navigates there.
/// </summary>
[Route("/forgot-password")]
public class ForgotPassword : ComponentBase
{
    /// <summary>
    /// Both services are set by injection before the first render; the default! initializer only
    /// quiets nullable warnings.
    /// </summary>
    [Inject] private NavigationManager NavigationManager { get; set; } = default!;
    [Inject] private IAuthService AuthService { get; set; } = default!;

    /// <summary>
    /// Kept for the life of the component, so Back returns to the first form with the email still
    /// filled in, and the reset request reads its Email.
    /// </summary>
    private EmailModel _emailModel = new();
    private ResetModel _resetModel = new();
    /// <summary>
    /// A null or empty message hides its alert; both handlers clear both messages before each call
    /// so no stale alert survives.
    /// </summary>
    private string? _errorMessage;
    private string? _successMessage;
    /// <summary>
    /// While true, every input and button is disabled and the submit button shows a spinner instead
    /// of its label.
    /// </summary>
    private bool _isLoading;
    /// <summary>
    /// Chooses which form renders: false shows the email form, true shows the code-and-password
    /// form.
    /// </summary>
    private bool _codeSent;

    /// <summary>
    /// Sequence numbers are fixed per call site so the renderer can match frames between renders.
    /// The two branches use separate ranges, so switching forms replaces the whole form rather than
    /// diffing one into the other.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "container");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "row justify-content-center mt-5");
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "col-md-6 col-lg-4");
        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "card shadow");
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "card-body");
        builder.AddMarkupContent(10, "<h4 class=\"card-title text-center mb-4\">Reset Password</h4>");

        if (!string.IsNullOrEmpty(_errorMessage))
        {
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "alert alert-danger");
            builder.AddAttribute(13, "role", "alert");
            builder.AddContent(14, _errorMessage);
            builder.CloseElement();
        }

        if (!string.IsNullOrEmpty(_successMessage))
        {
            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "alert alert-success");
            builder.AddAttribute(17, "role", "alert");
            builder.AddContent(18, _successMessage);
            builder.CloseElement();
        }

        // The branch depends only on _codeSent, which HandleSendCode sets and the Back button
        // clears.
        if (!_codeSent)
        {
            builder.OpenComponent<EditForm>(19);
            builder.AddComponentParameter(20, "Model", _emailModel);
            // EditForm calls HandleSendCode only after the DataAnnotationsValidator below finds no
            // errors on _emailModel, so the service never gets an address those attributes reject.
            builder.AddComponentParameter(21, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleSendCode));
            // The two forms carry different names, which Blazor uses to tell posted forms apart.
            builder.AddComponentParameter(22, "FormName", "ForgotPasswordForm");
            // The fragment is rebuilt on each render and reads _isLoading and the model fields at
            // that moment; its EditContext argument is not used.
            builder.AddAttribute(23, "ChildContent", (RenderFragment<EditContext>)(context => form =>
            {
                form.OpenComponent<DataAnnotationsValidator>(24);
                form.CloseComponent();
                form.AddMarkupContent(26, "<p class=\"text-muted mb-3\">Enter your email address and we'll send you a code to reset your password.</p>");

                form.OpenElement(27, "div");
                form.AddAttribute(28, "class", "mb-3");
                form.AddMarkupContent(29, "<label for=\"email\" class=\"form-label\">Email</label>");
                form.OpenComponent<InputText>(30);
                form.AddComponentParameter(31, "id", "email");
                form.AddComponentParameter(32, "class", "form-control");
                form.AddComponentParameter(33, "placeholder", "Enter your email");
                form.AddComponentParameter(34, "disabled", _isLoading);
                form.AddComponentParameter(35, "Value", _emailModel.Email);
                form.AddComponentParameter(36, "ValueChanged", EventCallback.Factory.Create<string>(this, value => _emailModel.Email = value));
                // InputText needs ValueExpression to identify the field for validation and throws
                // without it; it must point at the same property that ValueChanged writes.
                form.AddComponentParameter(37, "ValueExpression", (Expression<Func<string>>)(() => _emailModel.Email));
                form.CloseComponent();
                form.OpenComponent<ValidationMessage<string>>(39);
                // For must name the same property as ValueExpression, or the messages for this
                // field never show here.
                form.AddComponentParameter(40, "For", (Expression<Func<string>>)(() => _emailModel.Email));
                form.CloseComponent();
                form.CloseElement();

                form.OpenElement(42, "div");
                form.AddAttribute(43, "class", "d-grid gap-2");
                form.OpenElement(44, "button");
                // A submit button makes EditForm validate the model and, if it is valid, invoke
                // OnValidSubmit.
                form.AddAttribute(45, "type", "submit");
                form.AddAttribute(46, "class", "btn btn-primary");
                form.AddAttribute(47, "disabled", _isLoading);
                if (_isLoading)
                {
                    form.AddMarkupContent(48, "<span class=\"spinner-border spinner-border-sm me-2\" role=\"status\" aria-hidden=\"true\"></span>\n");
                    form.AddMarkupContent(49, "<span>Sending code...</span>");
                }
                else
                {
                    form.AddMarkupContent(50, "<span>Send Reset Code</span>");
                }
                form.CloseElement();
                form.CloseElement();
            }));
            builder.CloseComponent();
        }
        else
        {
            builder.OpenComponent<EditForm>(51);
            builder.AddComponentParameter(52, "Model", _resetModel);
            // Confirming the reset also uses _emailModel.Email, which this form never asks for.
            builder.AddComponentParameter(53, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleResetPassword));
            builder.AddComponentParameter(54, "FormName", "ResetPasswordForm");
            builder.AddAttribute(55, "ChildContent", (RenderFragment<EditContext>)(context => form =>
            {
                form.OpenComponent<DataAnnotationsValidator>(56);
                form.CloseComponent();
                form.AddMarkupContent(58, "<p class=\"text-muted mb-3\">Enter the code sent to your email and your new password.</p>");

                form.OpenElement(59, "div");
                form.AddAttribute(60, "class", "mb-3");
                form.AddMarkupContent(61, "<label for=\"code\" class=\"form-label\">Confirmation Code</label>");
                form.OpenComponent<InputText>(62);
                form.AddComponentParameter(63, "id", "code");
                form.AddComponentParameter(64, "class", "form-control");
                form.AddComponentParameter(65, "placeholder", "Enter the code");
                form.AddComponentParameter(66, "disabled", _isLoading);
                form.AddComponentParameter(67, "Value", _resetModel.Code);
                form.AddComponentParameter(68, "ValueChanged", EventCallback.Factory.Create<string>(this, value => _resetModel.Code = value));
                form.AddComponentParameter(69, "ValueExpression", (Expression<Func<string>>)(() => _resetModel.Code));
                form.CloseComponent();
                form.OpenComponent<ValidationMessage<string>>(71);
                form.AddComponentParameter(72, "For", (Expression<Func<string>>)(() => _resetModel.Code));
                form.CloseComponent();
                form.CloseElement();

                form.OpenElement(74, "div");
                form.AddAttribute(75, "class", "mb-3");
                form.AddMarkupContent(76, "<label for=\"newPassword\" class=\"form-label\">New Password</label>");
                form.OpenComponent<InputText>(77);
                form.AddComponentParameter(78, "id", "newPassword");
                // type="password" is not an InputText parameter, so it lands on the rendered input
                // as an extra attribute and masks the text.
                form.AddComponentParameter(79, "type", "password");
                form.AddComponentParameter(80, "class", "form-control");
                form.AddComponentParameter(81, "placeholder", "Enter new password");
                form.AddComponentParameter(82, "disabled", _isLoading);
                form.AddComponentParameter(83, "Value", _resetModel.NewPassword);
                form.AddComponentParameter(84, "ValueChanged", EventCallback.Factory.Create<string>(this, value => _resetModel.NewPassword = value));
                form.AddComponentParameter(85, "ValueExpression", (Expression<Func<string>>)(() => _resetModel.NewPassword));
                form.CloseComponent();
                form.OpenComponent<ValidationMessage<string>>(87);
                form.AddComponentParameter(88, "For", (Expression<Func<string>>)(() => _resetModel.NewPassword));
                form.CloseComponent();
                form.CloseElement();

                form.OpenElement(90, "div");
                form.AddAttribute(91, "class", "mb-3");
                form.AddMarkupContent(92, "<label for=\"confirmPassword\" class=\"form-label\">Confirm Password</label>");
                form.OpenComponent<InputText>(93);
                form.AddComponentParameter(94, "id", "confirmPassword");
                form.AddComponentParameter(95, "type", "password");
                form.AddComponentParameter(96, "class", "form-control");
                form.AddComponentParameter(97, "placeholder", "Confirm new password");
                form.AddComponentParameter(98, "disabled", _isLoading);
                form.AddComponentParameter(99, "Value", _resetModel.ConfirmPassword);
                form.AddComponentParameter(100, "ValueChanged", EventCallback.Factory.Create<string>(this, value => _resetModel.ConfirmPassword = value));
                form.AddComponentParameter(101, "ValueExpression", (Expression<Func<string>>)(() => _resetModel.ConfirmPassword));
                form.CloseComponent();
                form.OpenComponent<ValidationMessage<string>>(103);
                form.AddComponentParameter(104, "For", (Expression<Func<string>>)(() => _resetModel.ConfirmPassword));
                form.CloseComponent();
                form.CloseElement();

                form.OpenElement(106, "div");
                form.AddAttribute(107, "class", "d-grid gap-2");
                form.OpenElement(108, "button");
                form.AddAttribute(109, "type", "submit");
                form.AddAttribute(110, "class", "btn btn-primary");
                form.AddAttribute(111, "disabled", _isLoading);
                if (_isLoading)
                {
                    form.AddMarkupContent(112, "<span class=\"spinner-border spinner-border-sm me-2\" role=\"status\" aria-hidden=\"true\"></span>\n");
                    form.AddMarkupContent(113, "<span>Resetting password...</span>");
                }
                else
                {
                    form.AddMarkupContent(114, "<span>Reset Password</span>");
                }
                form.CloseElement();
                form.AddMarkupContent(115, "\n");
                form.OpenElement(116, "button");
                // type="button" keeps this button from submitting the form, so going back skips
                // validation of the reset fields.
                form.AddAttribute(117, "type", "button");
                form.AddAttribute(118, "class", "btn btn-outline-secondary");
                // Only _codeSent changes here: both models and any alert already shown stay as
                // they are.
                form.AddAttribute(119, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => _codeSent = false));
                form.AddAttribute(120, "disabled", _isLoading);
                form.AddMarkupContent(121, "Back");
                form.CloseElement();
                form.CloseElement();
            }));
            builder.CloseComponent();
        }

        // Rendered below either form.
        builder.AddMarkupContent(122, "<hr class=\"my-4\">\n");
        builder.AddMarkupContent(123, "<div class=\"text-center\"><span class=\"text-muted\">Remember your password?</span>\n<a href=\"/login\" class=\"ms-1\">Sign In</a></div>");
        // These five closes match the divs opened at the top, innermost first.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Sends the reset code. Because EventCallback re-renders when the handler first yields, the
    /// state set before the await is what the user sees while the request runs.
    /// </summary>
    private async Task HandleSendCode()
    {
        _errorMessage = null;
        _successMessage = null;
        _isLoading = true;

        try
        {
            await AuthService.ForgotPasswordAsync(new ForgotPasswordRequest(_emailModel.Email));
            // Reached only if ForgotPasswordAsync completes without throwing; a failure leaves the
            // email form in place with the error shown.
            _codeSent = true;
            _successMessage = "A verification code has been sent to your email.";
        }
        catch (Exception ex)
        {
            // Any exception's message is shown as is in the red alert.
            _errorMessage = ex.Message;
        }
        finally
        {
            // Runs on success and failure alike, so the inputs are re-enabled once the handler
            // finishes.
            _isLoading = false;
        }
    }

    /// <summary>
    /// Confirms the new password with the code, then moves to the login page. On failure the page
    /// stays on the reset form and shows the error.
    /// </summary>
    private async Task HandleResetPassword()
    {
        _errorMessage = null;
        _successMessage = null;
        _isLoading = true;

        try
        {
            await AuthService.ConfirmForgotPasswordAsync(new ConfirmForgotPasswordRequest(
                _emailModel.Email,
                _resetModel.Code,
                _resetModel.NewPassword));

            _successMessage = "Password reset successful! Redirecting to login...";

            // Waits 2000 ms before navigating; _isLoading stays true throughout, since finally
            // runs only after NavigateTo.
            await Task.Delay(2000);
            NavigationManager.NavigateTo("/login");
        }
        catch (Exception ex)
        {
            _errorMessage = ex.Message;
        }
        finally
        {
            _isLoading = false;
        }
    }

    /// <summary>
    /// Model for the first form; its attributes drive the DataAnnotationsValidator.
    /// </summary>
    private class EmailModel
    {
        /// <summary>
        /// An empty string, the initial value, fails Required, so submitting untouched gives "Email
        /// is required".
        /// </summary>
        [Required(ErrorMessage = "Email is required")]
        [EmailAddress(ErrorMessage = "Invalid email address")]
        public string Email { get; set; } = string.Empty;
    }

    /// <summary>
    /// Model for the second form; EditForm validates all three properties before
    /// HandleResetPassword runs.
    /// </summary>
    private class ResetModel
    {
        [Required(ErrorMessage = "Code is required")]
        public string Code { get; set; } = string.Empty;

        /// <summary>
        /// MinLength counts characters: "abc12345" (8) passes and "abc1234" (7) fails.
        /// </summary>
        [Required(ErrorMessage = "New password is required")]
        [MinLength(8, ErrorMessage = "Password must be at least 8 characters")]
        public string NewPassword { get; set; } = string.Empty;

        /// <summary>
        /// Compare checks this value against NewPassword, so "abc12345" and "abc12346" give
        /// "Passwords do not match", reported on ConfirmPassword.
        /// </summary>
        [Required(ErrorMessage = "Please confirm your password")]
        [Compare(nameof(NewPassword), ErrorMessage = "Passwords do not match")]
        public string ConfirmPassword { get; set; } = string.Empty;
    }
}
