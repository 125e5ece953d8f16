/*
 * Builds the MAUI app: the App class, one font, the Blazor WebView and the service graph. The
 * gateway base URL comes from FENNEVIK_GATEWAY, with a default when that variable is unset. It
 * feeds both the IOptions<ServiceEndpoints> registration and the named "GatewayClient" HttpClient,
 * whose pipeline runs AuthorizationDelegatingHandler. Singletons live for the whole app, while
 * scoped services get one instance per DI scope. Routes writes the Blazor router by hand and
 * searches both the launcher assembly and the UI core assembly for routable pages.
 */
#pragma warning disable 1591

#nullable enable

using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Hosting;

namespace FenneVik.Launcher
{
    public static class MauiProgram
    {
        public static global::Microsoft.Maui.Hosting.MauiApp CreateMauiApp()
        {
            var builder = global::Microsoft.Maui.Hosting.MauiApp.CreateBuilder(useDefaults: true);
            builder.UseMauiApp<global::FenneVik.Launcher.App>();

            builder.ConfigureFonts(fonts =>
            {
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
            });

            // Blazor Hybrid - shared UI runs inside a native MAUI WebView
            builder.Services.AddMauiBlazorWebView();

            // Platform services
            builder.Services.AddSingleton<global::FenneVik.Contracts.Auth.ITokenStorageService, global::FenneVik.Launcher.Services.MauiTokenStorageService>();

            // HttpClient factory for API calls (detached services)
            var endpoints = new global::FenneVik.Shared.Configuration.ServiceEndpoints
            {
                // The variable is read once, while the app is built, so changing it later has no
                // effect until restart.
                Gateway = Environment.GetEnvironmentVariable("FENNEVIK_GATEWAY") ?? "https://portal.example"
            };
            // Consumers that take IOptions<ServiceEndpoints> see the same endpoints object the
            // HttpClient setup below uses.
            builder.Services.AddSingleton(global::Microsoft.Extensions.Options.Options.Create(endpoints));

            builder.Services.AddHttpClient("GatewayClient", client =>
            {
                // The lambda runs on each client creation. new Uri throws UriFormatException
                // unless Gateway is an absolute URI, so a bad environment value fails when the
                // client is first made.
                client.BaseAddress = new Uri(endpoints.Gateway);
                // Any gateway call through this client that exceeds 15 seconds is cancelled with
                // an exception.
                client.Timeout = TimeSpan.FromSeconds(15);
            }).AddHttpMessageHandler<global::FenneVik.Launcher.Services.AuthorizationDelegatingHandler>();

            // AddHttpMessageHandler<T> resolves the handler from the container, so it must be
            // registered. Transient gives each handler pipeline its own instance, because handler
            // instances are not shared between pipelines.
            builder.Services.AddTransient<global::FenneVik.Launcher.Services.AuthorizationDelegatingHandler>();

            // Auth services with token storage.
            builder.Services.AddScoped<global::FenneVik.Contracts.Auth.IAuthService, global::FenneVik.Launcher.Services.AuthServiceClient>();
            // Scoped, so each scope has its own auth service and auth state provider.
            builder.Services.AddScoped<global::FenneVik.Contracts.Auth.IAuthStateProvider, global::FenneVik.Launcher.Services.MauiAuthStateProvider>();

            // UI Core services
            builder.Services.AddScoped<global::FenneVik.Contracts.Services.INotificationService, global::Solvilor.UI.Core.Services.NotificationService>();
            builder.Services.AddScoped<global::Solvilor.UI.Core.Services.ThemeService>();
            builder.Services.AddScoped<global::Solvilor.UI.Core.Services.ToastService>();
            // ErrorHandler is a singleton, unlike the scoped theme and toast services above.
            builder.Services.AddSingleton<global::Solvilor.UI.Core.Services.ErrorHandler>();

            // Launcher-specific desktop services
            builder.Services.AddSingleton<global::FenneVik.Launcher.Services.GameProcessManager>();
            // One instance of each is shared by every consumer for the app's lifetime.
            builder.Services.AddSingleton<global::FenneVik.Launcher.Services.LauncherUpdateService>();

            // Direct HTTP gateway services (launcher calls gateway directly, no in-process API)
            builder.Services.AddSingleton<global::FenneVik.Contracts.Services.IGameCatalogService, global::FenneVik.Launcher.Services.GameCatalogService>();
            builder.Services.AddSingleton<global::FenneVik.Contracts.Services.IPatchService, global::FenneVik.Launcher.Services.PatchService>();
            // QrCodeService is registered by its concrete type only, so it is requested as
            // QrCodeService.
            builder.Services.AddSingleton<global::FenneVik.Launcher.Services.QrCodeService>();

            // Scoped clients get a new instance per scope, unlike the singleton catalog and patch
            // services.
            builder.Services.AddScoped<global::FenneVik.Contracts.Services.ISocialService, global::FenneVik.Launcher.Services.SocialServiceClient>();
            builder.Services.AddScoped<global::FenneVik.Contracts.Services.ICmsService, global::FenneVik.Launcher.Services.CmsServiceClient>();

            return builder.Build();
        }
    }
}

namespace FenneVik.Launcher
{
    /// <summary>
    /// Root router component, written in C# instead of Razor markup.
    /// </summary>
    public class Routes : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The sequence numbers 0–10 tell the renderer which source position each frame came
            // from, so they must stay fixed literals and never be computed.
            builder.OpenComponent<Router>(0);
            builder.AddComponentParameter(1, nameof(Router.AppAssembly), typeof(MauiProgram).Assembly);
            // Without this, pages defined in the UI core assembly could not be reached by URL.
            builder.AddComponentParameter(2, nameof(Router.AdditionalAssemblies), new[] { typeof(global::Solvilor.UI.Core._Imports).Assembly });
            builder.AddAttribute(3, nameof(Router.Found), (RenderFragment<RouteData>)(routeData => found =>
            {
                found.OpenComponent<RouteView>(4);
                found.AddComponentParameter(5, nameof(RouteView.RouteData), routeData);
                // Pages that do not declare their own layout render inside LauncherLayout.
                found.AddComponentParameter(6, nameof(RouteView.DefaultLayout), typeof(global::FenneVik.Launcher.Components.Layout.LauncherLayout));
                found.CloseComponent();
                found.AddMarkupContent(7, "\r\n        ");
                found.OpenComponent<FocusOnNavigate>(8);
                found.AddComponentParameter(9, nameof(FocusOnNavigate.RouteData), routeData);
                // After each navigation, focus moves to the first element matching "h1".
                found.AddComponentParameter(10, nameof(FocusOnNavigate.Selector), "h1");
                found.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}

#pragma warning restore 1591
