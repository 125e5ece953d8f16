/*
 * Builds the sign-in page in code with RenderTreeBuilder instead of Razor markup. The page is a
 * card holding an optional error alert, an EditForm over a private LoginModel, and a link to
 * password reset. The inputs bind both ways through Value, ValueChanged and ValueExpression, so
 * the validator and the message components can find each field. HandleLogin is the only code that
 * sets _errorMessage and _isSubmitting. Each render reads these two fields to show the alert, lock
 * the inputs and switch the button to a spinner.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using FenneVik.Contracts.Auth;
using FenneVik.Shared.DTOs.Auth;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;

namespace Solvilor.UI.Core.Components.Pages;

/// <summary>
/// Sign-in page. A request goes out only after the form's data-annotation validation passes; on
/// success the auth state is refreshed and the app goes home.
/// </summary>
[Route("/login")]
public class Login : ComponentBase
{
    [Inject] private NavigationManager NavigationManager { get; set; } = null!;
    [Inject] private IAuthStateProvider AuthStateProvider { get; set; } = null!;
    [Inject] private IAuthService AuthService { get; set; } = null!;

    /// <summary>
    /// The private model instance that the EditForm validates and the inputs write into.
    /// </summary>
    private readonly LoginModel _model = new();
    private string? _errorMessage;
    private bool _isSubmitting;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The sequence numbers are fixed literals, each used once in this method. Blazor matches
        // frames by them between renders, so an omitted alert block does not shift the numbers
        // after it.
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
        builder.AddMarkupContent(10, "<h4 class=\"card-title text-center mb-4\">Sign In</h4>");

        // The alert is rendered only while a message is set, and HandleLogin clears it at the
        // start of each attempt.
        if (!string.IsNullOrEmpty(_errorMessage))
        {
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "alert alert-danger");
            builder.AddAttribute(13, "role", "alert");
            // AddContent renders the message as text, not markup, so a server message containing
            // tags is displayed literally.
            builder.AddContent(14, _errorMessage);
            builder.CloseElement();
        }

        builder.OpenComponent<EditForm>(15);
        builder.AddAttribute(16, "Model", _model);
        // Because the callback targets this component, Blazor re-renders it when HandleLogin
        // yields at its first await and again when it finishes. That is how the spinner appears
        // without an explicit StateHasChanged.
        builder.AddAttribute(17, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleLogin));
        builder.AddAttribute(18, "FormName", "LoginForm");
        // The fragment ignores the EditContext argument and just runs BuildFormContent.
        builder.AddAttribute(19, "ChildContent", (RenderFragment<EditContext>)(_ => BuildFormContent));
        builder.CloseComponent();

        builder.AddMarkupContent(20, "<div class=\"text-center mt-3\"><a href=\"/forgot-password\" class=\"small\">Forgot your password?</a></div>");

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    private void BuildFormContent(RenderTreeBuilder builder)
    {
        // Without this validator the form would run no attribute checks, and OnValidSubmit would
        // fire on every submit.
        builder.OpenComponent<DataAnnotationsValidator>(21);
        builder.CloseComponent();

        builder.OpenElement(22, "div");
        builder.AddAttribute(23, "class", "mb-3");
        builder.AddMarkupContent(24, "<label for=\"email\" class=\"form-label\">Email</label>");
        builder.OpenComponent<InputText>(25);
        builder.AddAttribute(26, "id", "email");
        builder.AddAttribute(27, "type", "email");
        builder.AddAttribute(28, "class", "form-control");
        builder.AddAttribute(29, "placeholder", "Enter your email");
        // Bound to _isSubmitting, so the field is locked while a request is in flight.
        builder.AddAttribute(30, "disabled", _isSubmitting);
        builder.AddAttribute(31, "Value", _model.Email);
        builder.AddAttribute(32, "ValueChanged", EventCallback.Factory.Create<string>(this, value => _model.Email = value));
        // Tells InputText which model property it edits, so validation messages are tied to
        // _model.Email.
        builder.AddAttribute(33, "ValueExpression", (Expression<Func<string>>)(() => _model.Email));
        builder.CloseComponent();
        builder.OpenComponent<ValidationMessage<string>>(34);
        // Must point at the same property as the ValueExpression above, or the message would not
        // show for this field.
        builder.AddAttribute(35, "For", (Expression<Func<string>>)(() => _model.Email));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(36, "div");
        builder.AddAttribute(37, "class", "mb-3");
        builder.AddMarkupContent(38, "<label for=\"password\" class=\"form-label\">Password</label>");
        builder.OpenComponent<InputText>(39);
        builder.AddAttribute(40, "id", "password");
        builder.AddAttribute(41, "type", "password");
        builder.AddAttribute(42, "class", "form-control");
        builder.AddAttribute(43, "placeholder", "Enter your password");
        builder.AddAttribute(44, "disabled", _isSubmitting);
        builder.AddAttribute(45, "Value", _model.Password);
        builder.AddAttribute(46, "ValueChanged", EventCallback.Factory.Create<string>(this, value => _model.Password = value));
        builder.AddAttribute(47, "ValueExpression", (Expression<Func<string>>)(() => _model.Password));
        builder.CloseComponent();
        builder.OpenComponent<ValidationMessage<string>>(48);
        builder.AddAttribute(49, "For", (Expression<Func<string>>)(() => _model.Password));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(50, "div");
        builder.AddAttribute(51, "class", "d-grid gap-2");
        builder.OpenElement(52, "button");
        builder.AddAttribute(53, "type", "submit");
        builder.AddAttribute(54, "class", "btn btn-primary");
        // Disabling the button while submitting blocks a second request from a double click.
        builder.AddAttribute(55, "disabled", _isSubmitting);
        if (_isSubmitting)
        {
            builder.AddMarkupContent(56, "<span class=\"spinner-border spinner-border-sm me-2\" role=\"status\" aria-hidden=\"true\"></span>");
            builder.AddMarkupContent(57, "<span>Signing in...</span>");
        }
        else
        {
            builder.AddMarkupContent(58, "<span>Sign In</span>");
        }
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Only called by OnValidSubmit, so both fields have passed their checks. A failure shows the
    /// server's message as it is.
    /// </summary>
    private async Task HandleLogin()
    {
        // Clears the previous error so that a retry starts without the old alert.
        _errorMessage = null;
        // Set before the first await, so the render at that await already shows the disabled
        // controls.
        _isSubmitting = true;

        try
        {
            // LoginAsync stores the tokens and user before it returns, so they are in storage for
            // the next step.
            await AuthService.LoginAsync(new LoginRequest(_model.Email, _model.Password));
            // Runs only after the tokens are stored, so the refreshed auth state sees the new
            // sign-in.
            await AuthStateProvider.NotifyAuthenticationStateChangedAsync();
            // Reached only when both awaited calls succeed; any throw skips navigation.
            NavigationManager.NavigateTo("/");
        }
        catch (Exception ex)
        {
            // Shows any exception's message. A 401 answer with no envelope message reads "The
            // request failed (HTTP 401)."
            _errorMessage = ex.Message;
        }
        finally
        {
            // Unlocks the form after both success and failure.
            _isSubmitting = false;
        }
    }

    /// <summary>
    /// The properties start as empty strings, so Required fails on fields the user never touched.
    /// </summary>
    private class LoginModel
    {
        /// <summary>
        /// Two checks run on this field: an empty value fails Required, and a value such as "abc"
        /// fails EmailAddress.
        /// </summary>
        [Required(ErrorMessage = "Email is required")]
        [EmailAddress(ErrorMessage = "Enter a valid email address")]
        public string Email { get; set; } = string.Empty;

        /// <summary>
        /// Only presence is checked; no length or format rule applies to the password.
        /// </summary>
        [Required(ErrorMessage = "Password is required")]
        public string Password { get; set; } = string.Empty;
    }
}
