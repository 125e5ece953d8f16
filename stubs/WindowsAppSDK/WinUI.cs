// Compile-only stand-in for the WinUI types of the Windows App SDK that the launcher names. Off
// Windows no platform view is a WinUI window, so the launcher's own checks skip every use of them;
// these members only have to exist.
namespace Windows.UI
{
    public struct Color
    {
        public byte A, R, G, B;
    }
}

namespace Microsoft.UI
{
    public static class ColorHelper
    {
        public static Windows.UI.Color FromArgb(byte a, byte r, byte g, byte b) => new() { A = a, R = r, G = g, B = b };
    }
}

namespace Microsoft.UI.Xaml
{
    public class Window
    {
        public bool ExtendsContentIntoTitleBar { get; set; }
        public Microsoft.UI.Windowing.AppWindow AppWindow { get; } = new();
    }
}

namespace Microsoft.UI.Windowing
{
    public class AppWindow
    {
        public AppWindowTitleBar TitleBar { get; } = new();
        public AppWindowPresenter Presenter { get; set; } = new OverlappedPresenter();
    }

    public class AppWindowTitleBar
    {
        public bool ExtendsContentIntoTitleBar { get; set; }
        public Windows.UI.Color? BackgroundColor { get; set; }
        public Windows.UI.Color? InactiveBackgroundColor { get; set; }
        public Windows.UI.Color? ButtonBackgroundColor { get; set; }
        public Windows.UI.Color? ButtonInactiveBackgroundColor { get; set; }
        public Windows.UI.Color? ButtonHoverBackgroundColor { get; set; }
        public Windows.UI.Color? ButtonPressedBackgroundColor { get; set; }
        public Windows.UI.Color? ForegroundColor { get; set; }
        public Windows.UI.Color? ButtonForegroundColor { get; set; }
        public Windows.UI.Color? ButtonHoverForegroundColor { get; set; }
        public Windows.UI.Color? ButtonPressedForegroundColor { get; set; }
    }

    public class AppWindowPresenter
    {
    }

    public enum OverlappedPresenterState
    {
        Maximized,
        Minimized,
        Restored
    }

    public class OverlappedPresenter : AppWindowPresenter
    {
        public OverlappedPresenterState State { get; private set; } = OverlappedPresenterState.Restored;
        /// <summary>
        /// These only record State; the real OverlappedPresenter also minimizes, maximizes or
        /// restores the window on screen.
        /// </summary>
        public void Minimize() => State = OverlappedPresenterState.Minimized;
        public void Maximize() => State = OverlappedPresenterState.Maximized;
        public void Restore() => State = OverlappedPresenterState.Restored;
    }
}

namespace WinRT.Interop
{
    public static class WindowNative
    {
        /// <summary>
        /// Always returns 0 here; the real WindowNative.GetWindowHandle returns the window's native
        /// handle.
        /// </summary>
        public static nint GetWindowHandle(object target) => 0;
    }
}
