/*
 * Creates the one main window, which hosts MainPage at 1200×800 and cannot be resized below
 * 900×600. Once the native WinUI window exists, it extends the page into the title bar area and
 * gives every title bar colour that is set an alpha of 0. This lets the page draw its own chrome.
 */
using Microsoft.UI.Windowing;

namespace FenneVik.Launcher;

public partial class App : Application
{
    public static bool AllowClose { get; set; }

    public App()
    {
        InitializeComponent();
    }

    protected override Microsoft.Maui.Controls.Window CreateWindow(Microsoft.Maui.IActivationState? activationState)
    {
        var window = new Microsoft.Maui.Controls.Window(new MainPage())
        {
            Title = "Solvilor Launcher",
            Width = 1200,
            Height = 800,
            MinimumWidth = 900,
            MinimumHeight = 600
        };

        // Handler and PlatformView only exist after the native window is created, so the title bar
        // changes wait for this event rather than running right after construction.
        window.Created += (s, e) =>
        {
            // On any platform whose view is not a WinUI window, the handler returns and the
            // default chrome stays.
            if (window.Handler?.PlatformView is not Microsoft.UI.Xaml.Window platformWindow)
                return;

            // Extend content into titlebar for custom chrome
            platformWindow.ExtendsContentIntoTitleBar = true;

            var titleBar = platformWindow.AppWindow.TitleBar;
            // The flag is set on both the XAML window and its AppWindow title bar.
            titleBar.ExtendsContentIntoTitleBar = true;

            // Transparent titlebar - all states
            titleBar.BackgroundColor = Microsoft.UI.ColorHelper.FromArgb(0, 0, 0, 0);
            titleBar.InactiveBackgroundColor = Microsoft.UI.ColorHelper.FromArgb(0, 0, 0, 0);
            titleBar.ButtonBackgroundColor = Microsoft.UI.ColorHelper.FromArgb(0, 0, 0, 0);
            titleBar.ButtonInactiveBackgroundColor = Microsoft.UI.ColorHelper.FromArgb(0, 0, 0, 0);
            titleBar.ButtonHoverBackgroundColor = Microsoft.UI.ColorHelper.FromArgb(0, 0, 0, 0);
            titleBar.ButtonPressedBackgroundColor = Microsoft.UI.ColorHelper.FromArgb(0, 0, 0, 0);
            titleBar.ForegroundColor = Microsoft.UI.ColorHelper.FromArgb(0, 0, 0, 0);
            titleBar.ButtonForegroundColor = Microsoft.UI.ColorHelper.FromArgb(0, 0, 0, 0);
            titleBar.ButtonHoverForegroundColor = Microsoft.UI.ColorHelper.FromArgb(0, 0, 0, 0);
            titleBar.ButtonPressedForegroundColor = Microsoft.UI.ColorHelper.FromArgb(0, 0, 0, 0);
        };

        return window;
    }
}
