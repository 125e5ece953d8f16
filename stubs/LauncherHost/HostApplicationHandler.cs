// Stands in for MAUI's ApplicationHandler of a platform head: Application.Quit() ("Terminate") and
// Application.CloseWindow ("CloseWindow") end the host.
using Microsoft.Maui;

namespace FenneVik.LauncherHost;

public sealed class HostApplicationHandler(Action end) : IElementHandler
{
    public object? PlatformView => null;
    public IElement? VirtualView { get; private set; }
    public IMauiContext? MauiContext { get; private set; }

    public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;
    public void SetVirtualView(IElement view) => VirtualView = view;
    public void UpdateValue(string property) { }
    public void DisconnectHandler() { }

    public void Invoke(string command, object? args = null)
    {
        if (command is "Terminate" or "CloseWindow")
            end();
    }
}
