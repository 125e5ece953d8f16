// Stands in for MAUI's platform head (the Windows app): builds the launcher's MauiApp, creates its
// window, serves the window's BlazorWebView on 127.0.0.1 and, where a display exists, shows it in
// Chromium's app mode. Ends on Application.Quit(), CloseWindow, the Chromium window closing,
// Ctrl+C or SIGTERM.
using System.Diagnostics;
using System.Runtime.InteropServices;
using FenneVik.LauncherHost;
using Microsoft.AspNetCore.Components.WebView.Maui;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

var dataDir = Environment.GetEnvironmentVariable("FENNEVIK_DATA_DIR") is { Length: > 0 } dir
    ? dir
    : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "FenneVik");
EssentialsSetup.Install(dataDir);
// Off Windows the launcher's default install path is relative, so games land in the data folder.
Directory.SetCurrentDirectory(dataDir);

var mauiApp = FenneVik.Launcher.MauiProgram.CreateMauiApp();
var app = (Application)mauiApp.Services.GetRequiredService<IApplication>();
var ended = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
app.Handler = new HostApplicationHandler(() => ended.TrySetResult());

var window = (Window)((IApplication)app).CreateWindow(new ActivationState(new MauiContext(mauiApp.Services)));
((IWindow)window).Created();

var webView = (BlazorWebView)((ContentPage)window.Page!).Content;
var url = $"http://127.0.0.1:{FenneVik.Shared.Constants.ServicePorts.BlazorWeb}";
await webView.StartAsync(mauiApp.Services, url);
Console.WriteLine($"Launcher: {url}  (data: {dataDir})");

Process? chromium = null;
string? profile = null;
if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
{
    profile = Directory.CreateTempSubdirectory("fennevik-chromium-").FullName;
    chromium = Process.Start("chromium",
        $"--app={url} --window-size={(int)window.Width},{(int)window.Height} --user-data-dir={profile} " +
        "--no-first-run --no-default-browser-check --disable-background-networking " +
        "--disable-component-update --disable-sync --no-sandbox");
    chromium.EnableRaisingEvents = true;
    chromium.Exited += (_, _) => ended.TrySetResult();
}

using var sigint = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => { c.Cancel = true; ended.TrySetResult(); });
using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; ended.TrySetResult(); });

await ended.Task;
Console.WriteLine("Launcher: closing");
await webView.StopAsync();
if (chromium is { HasExited: false })
{
    chromium.Kill(entireProcessTree: true);
    chromium.WaitForExit();
}
try
{
    if (profile is not null)
        Directory.Delete(profile, recursive: true);
}
catch (IOException)
{
}
return 0;
