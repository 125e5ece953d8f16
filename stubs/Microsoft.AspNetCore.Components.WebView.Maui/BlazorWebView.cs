// Stands in for BlazorWebView and RootComponent of the Microsoft.AspNetCore.Components.WebView.Maui
// package (not served here). Instead of a native WebView2, the host calls StartAsync: the page is
// served on 127.0.0.1 (see LoopbackWebViewManager) and any Chromium shows it.
using Microsoft.AspNetCore.Components;
using Microsoft.Maui.Controls;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2021/maui", "Microsoft.AspNetCore.Components.WebView.Maui")]

namespace Microsoft.AspNetCore.Components.WebView.Maui;

public class BlazorWebView : View
{
    private LoopbackWebViewManager? _manager;

    /// <summary>Path of the host page, relative to the app folder (e.g. "wwwroot/index.html").</summary>
    public string? HostPage { get; set; }

    public IList<RootComponent> RootComponents { get; } = new List<RootComponent>();

    /// <summary>Serves the host page on <paramref name="url"/> (e.g. http://127.0.0.1:5200) and adds the root components.</summary>
    public async Task StartAsync(IServiceProvider services, string url)
    {
        var hostPage = Path.Combine(AppContext.BaseDirectory, HostPage ?? "wwwroot/index.html");
        _manager = new LoopbackWebViewManager(services, new Uri(url.TrimEnd('/') + "/"),
            Path.GetDirectoryName(hostPage)!, Path.GetFileName(hostPage));
        foreach (var component in RootComponents)
        {
            var parameters = ParameterView.FromDictionary(component.Parameters ?? new Dictionary<string, object?>());
            await _manager.Dispatcher.InvokeAsync(() =>
                _manager.AddRootComponentAsync(component.ComponentType!, component.Selector!, parameters));
        }
        _manager.Navigate("/");
        await _manager.StartServerAsync();
    }

    public async Task StopAsync()
    {
        if (_manager is null)
            return;
        await _manager.DisposeAsync();
        _manager = null;
    }
}

public class RootComponent
{
    public string? Selector { get; set; }
    public Type? ComponentType { get; set; }
    public IDictionary<string, object?>? Parameters { get; set; }
}
