/*
 * Holds the current theme name, starting at "light", and raises OnThemeChanged on every SetTheme
 * call even when the name does not change. ToggleTheme sends any name other than "light" back to
 * "light".
 */
namespace Solvilor.UI.Core.Services;

/// <summary>
/// Manages theme state with event-based notifications.
/// </summary>
public class ThemeService
{
    public string CurrentTheme { get; private set; } = "light";

    public event Action? OnThemeChanged;

    public void SetTheme(string theme)
    {
        CurrentTheme = theme;
        OnThemeChanged?.Invoke();
    }

    public void ToggleTheme()
    {
        SetTheme(CurrentTheme == "light" ? "dark" : "light");
    }

    public bool IsDarkMode => CurrentTheme == "dark";
}
