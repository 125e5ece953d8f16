/*
 * Renders a live checklist of five password rules for the bound Password and exposes IsValid to a
 * parent that holds a reference to it. Each rule is a computed property that is read again on
 * every render, and BuildRenderTree lists the rules through RenderRequirement, one region per
 * item.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Solvilor.UI.Core.Components.Auth;

public class PasswordRequirements : ComponentBase
{
    [Parameter] public string Password { get; set; } = string.Empty;

    private bool HasMinLength => Password.Length >= 8;
    private bool HasUppercase => Password.Any(char.IsUpper);
    private bool HasLowercase => Password.Any(char.IsLower);
    private bool HasDigit => Password.Any(char.IsDigit);
    /// <summary>
    /// Any char that is not a letter or digit counts, spaces included. "Abcdef1!" meets all five
    /// rules, while an empty string meets none.
    /// </summary>
    private bool HasSpecialChar => Password.Any(c => !char.IsLetterOrDigit(c));

    public bool IsValid => HasMinLength && HasUppercase && HasLowercase && HasDigit && HasSpecialChar;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "password-requirements mt-2");
        builder.AddMarkupContent(2, "<small class=\"text-muted d-block mb-1\">Password requirements:</small>");

        builder.OpenElement(3, "ul");
        builder.AddAttribute(4, "class", "list-unstyled mb-0 small");
        RenderRequirement(builder, 5, HasMinLength, "At least 8 characters");
        RenderRequirement(builder, 6, HasUppercase, "One uppercase letter");
        RenderRequirement(builder, 7, HasLowercase, "One lowercase letter");
        RenderRequirement(builder, 8, HasDigit, "One digit");
        RenderRequirement(builder, 9, HasSpecialChar, "One special character");
        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// OpenRegion gives each item its own sequence space, so the inner numbers 0 to 5 can repeat
    /// across calls while the caller's distinct numbers 5 to 9 keep the items apart when diffing.
    /// </summary>
    private static void RenderRequirement(RenderTreeBuilder builder, int sequence, bool isMet, string text)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "li");
        builder.AddAttribute(1, "class", isMet ? "text-success" : "text-muted");
        builder.OpenElement(2, "span");
        builder.AddAttribute(3, "class", "me-1");
        builder.AddContent(4, isMet ? "✓" : "•");
        builder.CloseElement();
        builder.AddContent(5, " " + text);
        builder.CloseElement();
        builder.CloseRegion();
    }
}
