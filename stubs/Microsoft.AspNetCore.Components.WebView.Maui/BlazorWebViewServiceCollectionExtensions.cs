// Stands in for AddMauiBlazorWebView() of the Microsoft.AspNetCore.Components.WebView.Maui package:
// registers the served Blazor WebView services.
namespace Microsoft.Extensions.DependencyInjection;

public static class BlazorWebViewServiceCollectionExtensions
{
    public static IServiceCollection AddMauiBlazorWebView(this IServiceCollection services)
    {
        services.AddBlazorWebView();
        return services;
    }
}
