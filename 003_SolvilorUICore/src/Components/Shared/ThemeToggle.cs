/*
 * Renders a button whose tooltip, icon and label follow ThemeService.IsDarkMode and whose click
 * calls ToggleTheme. It subscribes to OnThemeChanged on initialization, so any theme change
 * re-renders it, and it unsubscribes on dispose.
 */
using Solvilor.UI.Core.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Solvilor.UI.Core.Components.Shared;

/// <summary>
/// Switches ThemeService between light and dark; the icon and label show the current theme.
/// </summary>
public class ThemeToggle : ComponentBase, IDisposable
{
    [Inject]
    private ThemeService ThemeService { get; set; } = null!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "button");
        builder.AddAttribute(1, "type", "button");
        builder.AddAttribute(2, "class", "btn btn-sm btn-outline-secondary theme-toggle");
        builder.AddAttribute(3, "title", ThemeService.IsDarkMode ? "Switch to light theme" : "Switch to dark theme");
        // Passing this as the receiver makes Blazor re-render this component after the click
        // handler runs.
        builder.AddAttribute(4, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ThemeService.ToggleTheme));
        builder.OpenElement(5, "span");
        builder.AddAttribute(6, "class", "bi " + (ThemeService.IsDarkMode ? "bi-moon-stars-fill" : "bi-sun-fill") + " me-1");
        builder.CloseElement();
        builder.AddContent(7, ThemeService.IsDarkMode ? "Dark" : "Light");
        builder.CloseElement();
    }

    protected override void OnInitialized()
    {
        ThemeService.OnThemeChanged += HandleThemeChanged;
    }

    /// <summary>
    /// InvokeAsync puts StateHasChanged on the renderer's dispatcher, because the event may be
    /// raised from another thread.
    /// </summary>
    private void HandleThemeChanged() => InvokeAsync(StateHasChanged);

    public void Dispose()
    {
        ThemeService.OnThemeChanged -= HandleThemeChanged;
    }
}
