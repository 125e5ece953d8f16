/*
 * Exercises the launcher's self-update service against the in-process gateway: version checks, a
 * full download handed to an external updater, and the layout's update banner when a download
 * fails. The tests expect the gateway's launcher build to report 1.1.0 against a local 1.0.0. The
 * fixture and the process environment are shared, so any test that changes the build version, the
 * download URL variable or the staging folder restores it in a finally block. A separate offline
 * class checks that an unreachable gateway yields no offer.
 */
using Bunit;
using FenneVik.Gateway;
using FenneVik.Launcher.Components.Layout;
using FenneVik.Launcher.Services;
using FenneVik.LauncherHost;
using Microsoft.Maui;

namespace FenneVik.Tests.Launcher;

public class SelfUpdateTests(GatewayFixture gateway) : LauncherTestBase(gateway)
{
    private const string UrlVariable = "FENNEVIK_LAUNCHER_DOWNLOAD_URL";
    /// <summary>
    /// Staging lives beside the test binaries, and the apply test's cleanup deletes it.
    /// </summary>
    private static readonly string Staging = Path.Combine(AppContext.BaseDirectory, "update-staging");
    private LauncherUpdateService Updates => Get<LauncherUpdateService>();

    /// <summary>
    /// Only a gateway version above the local 1.0.0 is offered: 1.1.0 yields an update, while an
    /// equal 1.0.0 or a lower 0.9.0 yields null.
    /// </summary>
    [Theory, InlineData("1.1.0", "1.1.0"), InlineData("1.0.0", null), InlineData("0.9.0", null)]
    public async Task Check_OffersOnlyANewerGatewayBuild(string gatewayVersion, string? offered)
    {
        // The original version is captured so the shared fixture is restored for other tests even
        // if an assertion fails.
        var original = Gateway.State.FindBuild(GatewayState.LauncherGameId)!.Version;
        Gateway.State.SetBuildVersion(GatewayState.LauncherGameId, gatewayVersion);
        try
        {
            var info = await Updates.CheckForUpdateAsync();
            Assert.Equal(offered, info?.LatestVersion);
            if (info is not null) Assert.Equal("1.0.0", info.CurrentVersion);
        }
        finally { Gateway.State.SetBuildVersion(GatewayState.LauncherGameId, original); }
    }

    [Fact]
    public async Task Apply_ExtractsToStaging_StoresTheVersion_StartsTheUpdaterAndQuits()
    {
        var quit = false;
        ((Microsoft.Maui.Controls.Application)Get<IApplication>()).Handler = new HostApplicationHandler(() => quit = true);
        Environment.SetEnvironmentVariable(UrlVariable, $"{Gateway.Url}/downloads/Solvilor-Launcher-Windows-x64.zip");
        var log = Path.Combine(Staging, "updater-args.log");
        try
        {
            // The check runs first and must find 1.1.0, so the apply step starts from a known
            // offered version.
            Assert.Equal("1.1.0", (await Updates.CheckForUpdateAsync())?.LatestVersion);
            await Updates.DownloadAndApplyUpdateAsync();
            Assert.Equal("1.1.0", File.ReadAllText(Path.Combine(Staging, "VERSION")).Trim());
            // The downloaded update.zip is expected to be gone from the base directory once it has
            // been extracted.
            Assert.False(File.Exists(Path.Combine(AppContext.BaseDirectory, "update.zip")));
            // After applying, the service reports the staged version as current.
            Assert.Equal("1.1.0", await Updates.GetCurrentVersionAsync());
            Assert.Equal(100, Updates.DownloadProgress);
            // The argument log appears asynchronously, so the test waits until it holds a newline
            // before reading it.
            await TestWait.UntilAsync(() => File.Exists(log) && File.ReadAllText(log).Contains('\n'), 5);
            // The expected arguments tie the updater to this process id, with the staging folder
            // as source, the base directory as target and the launcher executable name.
            Assert.Equal($"--pid {Environment.ProcessId} --source {Staging} --target {AppContext.BaseDirectory} --exe FenneVik.Launcher.exe",
                File.ReadAllText(log).Trim());
            Assert.True(quit);
        }
        finally
        {
            Environment.SetEnvironmentVariable(UrlVariable, null);
            // The updater waits for this process to end and would then copy into the test's bin folder.
            foreach (var pid in TestWait.PidsWithCommandLine(Staging))
                try { System.Diagnostics.Process.GetProcessById(pid).Kill(); } catch (ArgumentException) { }
            // Waiting for the process list to empty before deleting staging keeps the delete from
            // racing a process that still uses the folder.
            await TestWait.UntilAsync(() => TestWait.PidsWithCommandLine(Staging).Count == 0, 5);
            if (Directory.Exists(Staging)) Directory.Delete(Staging, true);
            File.Delete(Path.Combine(AppContext.BaseDirectory, "update.zip"));
        }
    }

    [Fact]
    public async Task Layout_Banner_OffersTheUpdate_AndAFailedDownloadShowsItsErrorNextToTheButton()
    {
        // A download URL that the gateway does not serve makes the download fail with a 404.
        Environment.SetEnvironmentVariable(UrlVariable, $"{Gateway.Url}/downloads/missing.zip");
        try
        {
            var cut = Render<LauncherLayout>();
            // The banner appears only after the layout's own update check finds 1.1.0, so it is
            // waited for.
            cut.WaitForAssertion(() => Assert.Contains("Launcher update available: v1.1.0", cut.Find(".alert").TextContent));

            cut.Find(".alert button").Click();

            // The HTTP error text is shown inside the banner beside the button, and the button
            // goes back to "Update Now".
            cut.WaitForAssertion(() => Assert.Contains("404 (Not Found)", cut.Find(".alert .text-danger").TextContent));
            Assert.Contains("Update Now", cut.Find(".alert button").TextContent);
            // A failed download leaves the service not downloading and the current version still
            // at 1.0.0.
            Assert.False(Updates.IsDownloading);
            Assert.Equal("1.0.0", await Updates.GetCurrentVersionAsync());
            // Called directly, the same failure surfaces as an HttpRequestException rather than
            // being caught.
            await Assert.ThrowsAsync<HttpRequestException>(Updates.DownloadAndApplyUpdateAsync);

            await DisposeComponentsAsync();
            // Reads the event's private field by name. After the components are disposed it must
            // be null, which shows the layout removed its progress handler.
            var handlers = typeof(LauncherUpdateService).GetField(nameof(LauncherUpdateService.OnUpdateProgressChanged),
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!;
            Assert.Null(handlers.GetValue(Updates));
        }
        finally { Environment.SetEnvironmentVariable(UrlVariable, null); }
    }
}

public class OfflineSelfUpdateTests(GatewayFixture gateway) : LauncherTestBase(gateway, offline: true)
{
    [Fact]
    public async Task Check_GatewayDown_OffersNothing() =>
        Assert.Null(await Get<LauncherUpdateService>().CheckForUpdateAsync());
}
