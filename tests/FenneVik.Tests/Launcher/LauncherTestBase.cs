/*
 * Starts one in-process gateway per test collection and gives each launcher test its own app
 * container built against it. GatewayFixture is created once for the "Launcher" collection, so
 * every class in that collection shares its state, and xUnit runs those classes one after another
 * rather than in parallel. Each LauncherTestBase constructor prepares a fresh data folder, sets
 * the gateway environment variable, builds the app and registers its services as bUnit's fallback.
 * Dispose undoes this.
 */
using Bunit;
using FenneVik.Contracts.Auth;
using FenneVik.Gateway;
using FenneVik.Launcher;
using FenneVik.LauncherHost;
using FenneVik.Shared.DTOs.Auth;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;

namespace FenneVik.Tests.Launcher;

/// <summary>
/// The gateway stand-in, started once in-process on a free loopback port.
/// </summary>
public sealed class GatewayFixture : IAsyncLifetime
{
    public WebApplication App { get; private set; } = null!;
    public GatewayState State => App.Services.GetRequiredService<GatewayState>();
    public string Url { get; private set; } = "";

    public async Task InitializeAsync()
    {
        // Port 0 lets the OS choose a free port. The real address is known only once the server
        // has started, which is why Url is read after StartAsync.
        App = GatewayHost.Build("http://127.0.0.1:0");
        await App.StartAsync();
        Url = App.Urls.First();
    }

    public async Task DisposeAsync() => await App.DisposeAsync();
}

[CollectionDefinition("Launcher")]
public class LauncherCollection : ICollectionFixture<GatewayFixture>;

/// <summary>
/// Each test gets a fresh data folder and the program's own services from
/// MauiProgram.CreateMauiApp(), pointed at the gateway (or at a closed port when offline), handed
/// to bUnit as its fallback provider.
/// </summary>
[Collection("Launcher")]
public abstract class LauncherTestBase : BunitContext
{
    public const string PilotEmail = "pilot@solvilor.test";
    public const string PilotPassword = "Pilot#2026!";

    protected GatewayFixture Gateway { get; }
    protected MauiApp Maui { get; }
    /// <summary>
    /// The initialiser runs for each test instance, so every test gets its own temp folder, which
    /// Dispose removes.
    /// </summary>
    protected string DataDir { get; } = Directory.CreateTempSubdirectory("fennevik-test-").FullName;

    protected LauncherTestBase(GatewayFixture gateway, bool offline = false)
    {
        Gateway = gateway;
        EssentialsSetup.Install(DataDir);
        // The variable is process-wide and must be set before CreateMauiApp builds the app.
        // Offline tests point it at loopback port 9 instead of the fixture, so gateway calls from
        // the app fail.
        Environment.SetEnvironmentVariable("FENNEVIK_GATEWAY", offline ? "http://127.0.0.1:9" : gateway.Url);
        Maui = MauiProgram.CreateMauiApp();
        // Services the test context lacks are resolved from the app's container, so rendered
        // components get the app's real registrations.
        Services.AddFallbackServiceProvider(Maui.Services);
        // Loose mode answers unplanned JavaScript calls with default values instead of failing the
        // test.
        JSInterop.Mode = JSRuntimeMode.Loose;
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        if (!disposing) return;
        Maui.Dispose();
        // An IOException here, such as a file still held open, leaves the temp folder behind
        // rather than failing the test.
        try { Directory.Delete(DataDir, recursive: true); }
        catch (IOException) { }
    }

    protected T Get<T>() where T : notnull => Maui.Services.GetRequiredService<T>();

    protected async Task<LoginResponse> SignInAsync(string email = PilotEmail, string password = PilotPassword)
    {
        // Notifying after login lets components already subscribed to the auth state re-render as
        // signed in. The response is returned so callers can read the signed-in user.
        var response = await Get<IAuthService>().LoginAsync(new LoginRequest(email, password));
        await Get<IAuthStateProvider>().NotifyAuthenticationStateChangedAsync();
        return response;
    }
}
