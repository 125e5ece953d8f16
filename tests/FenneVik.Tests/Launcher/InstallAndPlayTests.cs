/*
 * Exercises the launcher's patch, catalog, process, token and auth services against a gateway
 * fixture, inspecting DataDir and SecureStorage to see what each call left behind. Most install
 * tests go through DownloadAsync. It subscribes to the patch service's progress event, starts a
 * download, waits for a chosen event and returns a snapshot of the events it collected. TestWait
 * polls conditions and scans /proc for processes by command line, so the process checks depend on
 * a Linux /proc. Tests that change gateway state, such as build versions and catalog names,
 * restore it in finally blocks so later tests see the original values.
 */
using System.Security.Cryptography;
using System.Text.Json;
using Bunit;
using FenneVik.Contracts.Auth;
using FenneVik.Contracts.Services;
using FenneVik.Launcher.Components.Pages;
using FenneVik.Launcher.Services;
using FenneVik.Shared.DTOs.Launcher;
using FenneVik.Shared.Enums;
using Microsoft.Maui.Storage;

namespace FenneVik.Tests.Launcher;

/// <summary>Polling and /proc helpers shared by the launcher tests.</summary>
internal static class TestWait
{
    /// <summary>
    /// The condition is checked first and then every 50 ms. The deadline is compared only after a
    /// false check, so TimeoutException comes from the first failed check made past the deadline.
    /// </summary>
    public static async Task UntilAsync(Func<bool> condition, double seconds = 10)
    {
        for (var end = DateTime.UtcNow.AddSeconds(seconds); !condition(); await Task.Delay(50))
            if (DateTime.UtcNow > end) throw new TimeoutException("Condition not met in time");
    }

    /// <summary>
    /// Numeric /proc entries are process ids. Other names map to 0 and are filtered out. Matching
    /// is a plain substring test, so the exe path matches wherever it appears in a process's
    /// arguments.
    /// </summary>
    public static List<int> PidsWithCommandLine(string fragment) =>
        Directory.EnumerateDirectories("/proc").Select(d => int.TryParse(Path.GetFileName(d), out var pid) ? pid : 0)
            .Where(pid => pid > 0 && CommandLine(pid).Contains(fragment)).ToList();

    private static string CommandLine(int pid)
    {
        // cmdline separates arguments with NUL bytes; replacing them with spaces makes the text
        // searchable. A process that exits between the enumeration and this read raises an
        // IOException and counts as not matching.
        try { return File.ReadAllText($"/proc/{pid}/cmdline").Replace('\0', ' '); }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException) { return ""; }
    }
}

public class InstallAndPlayTests(GatewayFixture gateway) : LauncherTestBase(gateway)
{
    private const string Game = "iron-harbor";
    private IPatchService Patch => Get<IPatchService>();
    private IGameCatalogService Catalog => Get<IGameCatalogService>();
    /// <summary>
    /// DataDir/games/&lt;gameId&gt;, the folder handed to SetInstallPathAsync before every
    /// download.
    /// </summary>
    private string Dir(string gameId = Game) => Path.Combine(DataDir, "games", gameId);
    private string Exe => Path.Combine(Dir(), "game", $"{Game}.exe");
    private string Part => Path.Combine(Dir(), $"{Game}.zip.part");
    /// <summary>
    /// The null-forgiving ! assumes the gateway state holds a zip for this game; the resume and
    /// engine tests slice and hash these bytes.
    /// </summary>
    private byte[] Zip => Gateway.State.GetZip(Game)!;

    /// <summary>Starts a download and collects its events until `until` (default: finished or failed).</summary>
    private async Task<List<PatchProgress>> DownloadAsync(string gameId = Game, Func<PatchProgress, bool>? until = null,
        Action<PatchProgress>? onEvent = null)
    {
        // The default stops on a failure, or on an UpToDate event that also reports 100 percent.
        until ??= p => p.Status == PatchStatus.Failed || p is { Status: PatchStatus.UpToDate, ProgressPercent: 100 };
        var events = new List<PatchProgress>();
        // RunContinuationsAsynchronously keeps TrySetResult, called inside the progress handler,
        // from running the test's continuation on the thread that raised the event.
        var done = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        void Handler(PatchProgress p)
        {
            // The event carries progress for every game, so other games' events are ignored.
            if (p.GameId != gameId) return;
            // Events can arrive on background threads, so adding and the final copy share this
            // lock.
            lock (events) events.Add(p);
            onEvent?.Invoke(p);
            if (until(p)) done.TrySetResult();
        }
        // Subscribing before the download starts means the first progress events cannot be missed.
        Patch.OnProgressChanged += Handler;
        await Patch.SetInstallPathAsync(gameId, Dir(gameId));
        await Patch.StartDownloadAsync(gameId);
        // Throws TimeoutException if the stop condition is not met within 15 seconds.
        await done.Task.WaitAsync(TimeSpan.FromSeconds(15));
        Patch.OnProgressChanged -= Handler;
        lock (events) return [.. events];
    }

    /// <summary>
    /// Writes the install record straight into SecureStorage under install_&lt;game&gt;, so a test
    /// can claim any installed version without downloading. The recorded exe path is Exe whether or
    /// not that file exists.
    /// </summary>
    private Task WriteInstallRecordAsync(string version) => SecureStorage.SetAsync($"install_{Game}", JsonSerializer.Serialize(
        new LocalGameInstall(Game, version, Dir(), Exe, 1, InstallStatus.Installed, DateTimeOffset.UtcNow, DateTimeOffset.MinValue)));

    /// <summary>
    /// Bytes strictly between 0 and the total mark an event sent partway through the transfer.
    /// Tests use it to prove progress is reported and to pick a moment to pause or cancel.
    /// </summary>
    private static bool IsMidDownload(PatchProgress p) =>
        p.Status == PatchStatus.Downloading && p.BytesDownloaded > 0 && p.BytesDownloaded < p.TotalBytes;

    [Fact]
    public async Task Install_DownloadsVerifiesExtractsAndRecordsTheGatewayBuild()
    {
        var events = await DownloadAsync();
        Assert.Contains(events, IsMidDownload);
        // Apart from the Downloading events, the statuses must be exactly Verifying, Extracting
        // and UpToDate, in that order.
        Assert.Equal([PatchStatus.Verifying, PatchStatus.Extracting, PatchStatus.UpToDate],
            events.Select(e => e.Status).Where(s => s != PatchStatus.Downloading));
        // The extracted exe needs the user-execute bit to be started on Linux, as the play tests
        // do.
        Assert.True(File.GetUnixFileMode(Exe).HasFlag(UnixFileMode.UserExecute));
        var install = await Patch.GetInstallInfoAsync(Game);
        Assert.Equal((Gateway.State.FindBuild(Game)!.Version, Exe), (install?.InstalledVersion, install?.ExecutablePath));
        // Neither the zip nor its .part file may remain in the install folder.
        Assert.Empty(Directory.GetFiles(Dir(), "*.zip*"));
        Assert.False(await Patch.HasResumeDataAsync(Game));
    }

    // Real first half + its offset: only the rest is fetched. Garbage + its offset: appended to, checksum mismatch.
    // Offset ≠ .part length: starts over from byte 0.
    [Theory, InlineData(true, true, true), InlineData(false, true, false), InlineData(false, false, true)]
    public async Task Resume_AppendsToThePartFileOnlyWhenTheStoredOffsetMatchesItsLength(bool realPrefix, bool offsetMatches, bool succeeds)
    {
        // Example: for a 1000-byte zip, half is 500. A stored offset of 500 equals the .part
        // length, so the first Downloading event is expected above 500. An offset of 499 does not
        // match, so the download restarts and the first event is expected at or below 500.
        var half = Zip.Length / 2;
        Directory.CreateDirectory(Dir());
        File.WriteAllBytes(Part, realPrefix ? Zip[..half] : Enumerable.Repeat((byte)0xAB, half).ToArray());
        // The resume offset lives in SecureStorage under resume_bytes_<game>. The mismatched case
        // stores one byte less than the .part length.
        await SecureStorage.SetAsync($"resume_bytes_{Game}", (offsetMatches ? half : half - 1).ToString());

        var events = await DownloadAsync();
        var final = events[^1];
        Assert.Equal(succeeds ? PatchStatus.UpToDate : PatchStatus.Failed, final.Status);
        var firstBytes = events.Where(e => e is { Status: PatchStatus.Downloading, BytesDownloaded: > 0 }).Min(e => e.BytesDownloaded);
        Assert.Equal(offsetMatches, firstBytes > half);
        Assert.Equal(succeeds, File.Exists(Exe));
        if (!succeeds) Assert.StartsWith("Checksum mismatch", final.ErrorMessage);
        // The .part file is gone after success and after a checksum failure alike.
        Assert.False(File.Exists(Part));
    }

    [Fact]
    public async Task DownloadEngine_AWholePartFileIsOnlyChecked()
    {
        var output = Path.Combine(DataDir, "whole.zip");
        // The .part file already holds every byte of the build, with the checksum and both size
        // arguments matching it.
        File.WriteAllBytes(output + ".part", Zip);

        // The URL answers 404, so any request would fail the download.
        await new DownloadEngine().DownloadAsync($"{Gateway.Url}/files/builds/missing.zip", output,
            Convert.ToHexStringLower(SHA256.HashData(Zip)), Zip.Length, Zip.Length, null, CancellationToken.None);

        Assert.Equal(Zip, File.ReadAllBytes(output));
    }

    [Theory, InlineData("{0}", true), InlineData("sha256:{1}", true), InlineData("sha256:{2}", false)]
    public async Task DownloadEngine_ChecksTheSha256AndDropsAMismatchedFile(string format, bool matches)
    {
        var sha = Convert.ToHexStringLower(SHA256.HashData(Zip));
        // {0} is lowercase hex, {1} is uppercase hex behind a "sha256:" prefix, and {2} is 64
        // zeros that cannot match. The first two formats are expected to be accepted.
        var checksum = string.Format(format, sha, sha.ToUpperInvariant(), new string('0', 64));
        var output = Path.Combine(DataDir, "engine.zip");
        var run = new DownloadEngine().DownloadAsync($"{Gateway.Url}/files/builds/{Game}.zip", output, checksum,
            Zip.Length, 0, null, CancellationToken.None);

        if (matches) await run;
        else Assert.StartsWith("Checksum mismatch", (await Assert.ThrowsAsync<InvalidDataException>(() => run)).Message);
        // On a mismatch, no file holding the zip may be left at the output path.
        Assert.Equal(matches, File.Exists(output) && File.ReadAllBytes(output).SequenceEqual(Zip));
        Assert.False(File.Exists(output + ".part"));
    }

    [Theory, InlineData(true), InlineData(false)]
    public async Task PauseKeepsThePartFileForTheNextStart_CancelRemovesIt(bool pause)
    {
        // The flag makes the pause or cancel fire only once, on the first mid-download event. The
        // call is not awaited inside the handler; the until condition waits for the resulting
        // Paused or Failed event.
        var stopped = false;
        var events = await DownloadAsync(until: p => p.Status is PatchStatus.Paused or PatchStatus.Failed, onEvent: p =>
        {
            if (stopped || !IsMidDownload(p)) return;
            stopped = true;
            _ = pause ? Patch.PauseDownloadAsync(Game) : Patch.CancelDownloadAsync(Game);
        });
        // A pause keeps a non-empty .part file, and the test waits until it is on disk.
        if (pause) await TestWait.UntilAsync(() => File.Exists(Part) && new FileInfo(Part).Length > 0);
        else await Task.Delay(300); // let the background download unwind

        Assert.Contains(events, e => e.ErrorMessage == (pause ? "Download paused" : "Download cancelled"));
        // Resume data exists only after a pause; a cancel leaves none.
        Assert.Equal(pause, await Patch.HasResumeDataAsync(Game));
        // A fresh download then completes in both cases, from the kept .part or from scratch.
        Assert.Equal(PatchStatus.UpToDate, (await DownloadAsync())[^1].Status);
        Assert.True(File.Exists(Exe));
        Assert.False(await Patch.HasResumeDataAsync(Game));
    }

    [Fact]
    public async Task Install_WithoutAGatewayDownload_SimulatesProgressOverFiveGigabytes()
    {
        const string noDownload = "struggle-run";
        var steps = 0;
        // steps is incremented only for events with bytes downloaded, because && short-circuits.
        // The wait ends on the second such event.
        var events = await DownloadAsync(noDownload, until: p => p.BytesDownloaded > 0 && ++steps == 2);
        await Patch.CancelDownloadAsync(noDownload);
        var count = events.Count;
        // Every event has to be Downloading against a fixed 5 GiB total (5 × 1024³ = 5,368,709,120
        // bytes) and target version 1.0.0.
        Assert.All(events, e => Assert.Equal((PatchStatus.Downloading, 5L * 1024 * 1024 * 1024, "1.0.0"), (e.Status, e.TotalBytes, e.TargetVersion)));
        await Task.Delay(600); // a running simulation would report every 100–300 ms
        Assert.Equal(count, events.Count);
        // The simulated install leaves no install record.
        Assert.Null(await Patch.GetInstallInfoAsync(noDownload));
    }

    [Fact]
    public async Task Restart_WhileTheSimulationRuns_LeavesTheNewDownloadPausable()
    {
        const string noDownload = "struggle-run";
        // The second call starts a new run for the same game while the first run is still going.
        await DownloadAsync(noDownload, until: p => p.BytesDownloaded > 0);
        await DownloadAsync(noDownload, until: p => p.BytesDownloaded > 0);
        await Task.Delay(400); // the first simulation ends on its cancelled token
        var events = new List<PatchProgress>();
        // Subscribed only after both runs have started, so only the events that follow the pause
        // are counted.
        Patch.OnProgressChanged += p => { lock (events) events.Add(p); };

        await Patch.PauseDownloadAsync(noDownload);
        await Task.Delay(600); // a running simulation would report every 100–300 ms

        // Exactly one event is allowed, the pause report, so neither run may report again after
        // the pause.
        lock (events) Assert.Equal("Download paused", Assert.Single(events).ErrorMessage);
    }

    [Fact]
    public async Task Library_ShowsInstalledVersion_ThenUpdateAvailableWhenTheGatewayHasANewerBuild()
    {
        await SignInAsync();
        await DownloadAsync();
        var original = Gateway.State.FindBuild(Game)!.Version;
        // Finds the one card titled with the game's name (Single throws on zero or several) and
        // returns the trimmed text of the child matching part, or null if that child is absent.
        string? Text(IRenderedComponent<LauncherLibrary> cut, string part) => cut.FindAll(".lib-card")
            .Single(c => c.QuerySelector(".lib-card-title")!.TextContent == "Iron Harbor").QuerySelector(part)?.TextContent.Trim();

        var before = Render<LauncherLibrary>();
        before.WaitForAssertion(() => Assert.Equal("Installed", Text(before, ".lib-card-status")));
        Assert.Equal($"v{original}", Text(before, ".lib-card-version"));
        // A version above the installed one makes a fresh render, which queries again, show Update
        // Available. The finally block restores the original version.
        Gateway.State.SetBuildVersion(Game, "9.0.0");
        try
        {
            var after = Render<LauncherLibrary>();
            after.WaitForAssertion(() => Assert.Equal("Update Available", Text(after, ".lib-card-status")));
        }
        finally { Gateway.State.SetBuildVersion(Game, original); }
    }

    [Theory]
    [InlineData("1.10.0", "1.9.0", PatchStatus.UpdateAvailable), InlineData("1.9.0", "1.10.0", PatchStatus.UpToDate)]
    [InlineData("1.3.2", "1.3.2", PatchStatus.UpToDate)]
    [InlineData("2.0.0-beta", "2.0.0-alpha", PatchStatus.UpdateAvailable), InlineData("2.0.0-alpha", "2.0.0-beta", PatchStatus.UpToDate)]
    public async Task CheckForUpdate_ComparesVersionsNumericallyWhenBothParse(string latest, string installed, PatchStatus expected)
    {
        await WriteInstallRecordAsync(installed);
        var original = Gateway.State.FindBuild(Game)!.Version;
        Gateway.State.SetBuildVersion(Game, latest);
        try { Assert.Equal(expected, (await Patch.CheckForUpdateAsync(Game)).Status); }
        finally { Gateway.State.SetBuildVersion(Game, original); }
    }

    [Fact]
    public async Task Play_StartsTheInstalledExe_RefusesASecondLaunch_AndRecordsPlaytimeOnExit()
    {
        await WriteInstallRecordAsync("1.3.2"); // a record whose exe is not on disk
        // The record names an exe that is not on disk, so launching throws FileNotFoundException.
        await Assert.ThrowsAsync<FileNotFoundException>(() => Patch.LaunchGameAsync(Game));
        await DownloadAsync();
        var processes = Get<GameProcessManager>();
        var playtime = new TaskCompletionSource<TimeSpan>(TaskCreationOptions.RunContinuationsAsynchronously);
        // Subscribed before launch, and filtered by game id, so the end-of-session total is
        // captured.
        processes.OnPlaytimeUpdated += (id, total) => { if (id == Game) playtime.TrySetResult(total); };
        await Patch.LaunchGameAsync(Game);

        Assert.True(processes.IsRunning(Game));
        // A second launch while the game runs throws InvalidOperationException.
        await Assert.ThrowsAsync<InvalidOperationException>(() => Patch.LaunchGameAsync(Game));
        var total = await playtime.Task.WaitAsync(TimeSpan.FromSeconds(15));
        Assert.False(processes.IsRunning(Game));
        // The range expects the test exe to exit on its own after two to fifteen seconds.
        Assert.InRange(total.TotalSeconds, 2, 15);
        // This is the first session, so the stored total equals the session just reported.
        Assert.Equal(total, await processes.GetTotalPlaytimeAsync(Game));
        Assert.NotEqual(DateTimeOffset.MinValue, (await Patch.GetInstallInfoAsync(Game))!.LastPlayedAt);
    }

    [Fact]
    public async Task ForceStop_EndsTheRunningGameAndRecordsItsPlaytime()
    {
        await DownloadAsync();
        var processes = Get<GameProcessManager>();
        TimeSpan? reported = null;
        processes.OnPlaytimeUpdated += (id, total) => reported = total;
        await Patch.LaunchGameAsync(Game);
        await Task.Delay(1200);
        // Stops the game 1.2 seconds after launch, which is why at least one second of playtime is
        // expected.
        await processes.ForceStopAsync(Game);
        Assert.False(processes.IsRunning(Game));
        // IsRunning only reflects the manager's tracking, so /proc is also polled until no process
        // has the exe in its command line.
        await TestWait.UntilAsync(() => TestWait.PidsWithCommandLine(Exe).Count == 0, 5);
        Assert.True(reported >= TimeSpan.FromSeconds(1));
        Assert.Equal(reported, await processes.GetTotalPlaytimeAsync(Game));
    }

    [Fact]
    public async Task Catalog_ComesFromTheGateway_IsCachedInMemoryAndStorage_UntilRefreshed()
    {
        List<string> expected;
        // The catalog is read under the fixture's Sync lock. Only visible games count, ordered by
        // SortOrder.
        lock (Gateway.State.Sync) expected = Gateway.State.Catalog.Where(g => g.IsVisible).OrderBy(g => g.SortOrder).Select(g => g.GameId).ToList();

        Assert.Equal(expected, (await Catalog.GetGamesAsync()).Select(g => g.GameId));
        // The first fetch writes both the cached list and its timestamp.
        Assert.NotNull(await SecureStorage.GetAsync("game_catalog_cache"));
        Assert.NotNull(await SecureStorage.GetAsync("game_catalog_cache_ts"));
        void Rename(string name)
        {
            lock (Gateway.State.Sync)
            {
                var i = Gateway.State.Catalog.FindIndex(g => g.GameId == Game);
                // Records are immutable, so the entry is replaced by a copy with the new name.
                Gateway.State.Catalog[i] = Gateway.State.Catalog[i] with { Name = name };
            }
        }
        Rename("Iron Harbor Remastered");
        try
        {
            // The cached copy still answers, so the rename is not seen yet.
            Assert.Equal("Iron Harbor", (await Catalog.GetGameByIdAsync(Game))!.Name);

            await Catalog.RefreshCatalogAsync();

            // After a refresh the renamed entry appears, and an unknown id gives null.
            Assert.Equal("Iron Harbor Remastered", (await Catalog.GetGameByIdAsync(Game))!.Name);
            Assert.Null(await Catalog.GetGameByIdAsync("no-such-game"));
        }
        finally { Rename("Iron Harbor"); }
    }

    [Theory, InlineData(5, true), InlineData(31, false)]
    public async Task Catalog_StoredCacheIsReadOnlyWithinThirtyMinutes(int ageMinutes, bool storedIsUsed)
    {
        // A title absent from the gateway, so its presence shows that the stored cache was used.
        var bogus = new GameTitle("bogus-game", "Bogus", "", "", "", "", null, null, null, [], [], [], new GameReleaseInfo("0.0.1", null));
        await SecureStorage.SetAsync("game_catalog_cache", JsonSerializer.Serialize(new List<GameTitle> { bogus }));
        // The timestamp is written in round-trip "O" format. An age of 5 minutes is inside the
        // thirty-minute window; 31 minutes is outside it, so the gateway list is used.
        await SecureStorage.SetAsync("game_catalog_cache_ts", DateTimeOffset.UtcNow.AddMinutes(-ageMinutes).ToString("O"));

        var ids = (await Catalog.GetGamesAsync()).Select(g => g.GameId).ToList();
        Assert.Equal(storedIsUsed, ids.SequenceEqual(["bogus-game"]));
        Assert.Equal(!storedIsUsed, ids.Contains(Game));
    }

    [Fact]
    public async Task PatchManifest_DescribesTheGatewayBuild_OrIsNullForAnUnknownGame()
    {
        var manifest = await Catalog.GetPatchManifestAsync(Game);
        // The manifest is expected to carry the gateway's version, the zip's length and its
        // lowercase hex SHA-256.
        Assert.Equal((Gateway.State.FindBuild(Game)!.Version, (long)Zip.Length, Convert.ToHexStringLower(SHA256.HashData(Zip))),
            (manifest?.LatestVersion, manifest?.PatchSizeBytes, manifest?.Checksum));
        Assert.Null(await Catalog.GetPatchManifestAsync("no-such-game"));
    }

    [Theory, InlineData(true), InlineData(false)]
    public async Task Ownership_IsLicencesOfTheSignedInUserPlusFreeTitles(bool signedIn)
    {
        if (signedIn) await SignInAsync();
        string[] free = ["plushie-warfare", "struggle-run"];
        string[] licences = ["project-caldenex", "starlight-courier", "iron-harbor"];
        // Signed in, the owned set is the three licensed titles plus the two free ones; signed
        // out, it is only the free ones.
        var expected = (signedIn ? licences.Concat(free) : free).Order();
        // Not awaited, so the next call overlaps it; both calls must return the same set.
        var first = Catalog.GetOwnedGameIdsAsync();
        // Read as it is returned, while the first call still awaits the gateway.
        Assert.Equal(expected, (await Catalog.GetOwnedGameIdsAsync()).Order().ToList());
        Assert.Equal(expected, (await first).Order());
        // Ids match case-insensitively. "struggle-to-match" shares a prefix with a free title and
        // still must not count as owned.
        Assert.Equal(signedIn, await Catalog.OwnsGameAsync("IRON-HARBOR"));
        Assert.True(await Catalog.OwnsGameAsync("Struggle-Run"));
        Assert.False(await Catalog.OwnsGameAsync("struggle-to-match"));
    }

    [Fact]
    public async Task InstallPath_IsKeptUntilUninstall_WhichRemovesFolderAndRecord()
    {
        // The default path, read before any install, is what uninstall is expected to restore.
        var defaultPath = await Patch.GetInstallPathAsync(Game);
        await DownloadAsync();
        Assert.Equal(Dir(), await Patch.GetInstallPathAsync(Game));
        Assert.Contains(Game, (await Patch.GetInstalledGamesAsync()).Select(i => i.GameId));
        await Patch.UninstallGameAsync(Game);

        Assert.False(Directory.Exists(Dir()));
        Assert.Null(await Patch.GetInstallInfoAsync(Game));
        Assert.Equal(defaultPath, await Patch.GetInstallPathAsync(Game));
        // With no record left, launching throws InvalidOperationException rather than the
        // FileNotFoundException seen when a record names a missing exe.
        await Assert.ThrowsAsync<InvalidOperationException>(() => Patch.LaunchGameAsync(Game));
    }

    [Fact]
    public void QrCode_IsAnSvgDocument()
    {
        var svg = Get<QrCodeService>().GenerateQrCodeSvg("https://solvilor.test/link?code=ABC123");
        Assert.Contains("<svg", svg);
        // Only the SVG wrapper is checked, not the encoded content.
        Assert.EndsWith("</svg>", svg.TrimEnd());
    }

    [Theory, InlineData(null, false), InlineData(4, false), InlineData(6, true)]
    public async Task TokenStorage_TokenIsValidOnlyWhenItExpiresMoreThanFiveMinutesAhead(int? minutesLeft, bool valid)
    {
        var storage = Get<ITokenStorageService>();
        // A null row stores no tokens. Four minutes left is inside the five-minute margin and
        // invalid; six minutes is valid.
        if (minutesLeft is { } m) await storage.SetTokensAsync("access", "refresh", "id", DateTimeOffset.UtcNow.AddMinutes(m));
        Assert.Equal(valid, await storage.HasValidTokenAsync());
    }

    [Fact]
    public async Task AuthState_FollowsSignInAndClearedTokens()
    {
        var auth = Get<IAuthStateProvider>();
        Assert.Null(await auth.GetCurrentUserAsync());
        await SignInAsync();
        Assert.True(await Get<ITokenStorageService>().HasValidTokenAsync());
        Assert.Equal(PilotEmail, (await auth.GetCurrentUserAsync())?.Email);
        var raised = new List<string?>();
        // Subscribed after sign-in, so only the sign-out notification is recorded.
        auth.AuthenticationStateChanged += u => raised.Add(u?.Email);
        await Get<ITokenStorageService>().ClearTokensAsync();
        await auth.NotifyAuthenticationStateChangedAsync();
        // Clearing the tokens alone raises nothing; the explicit notify raises exactly one event,
        // carrying no user.
        Assert.Equal([null], raised);
        Assert.Null(await auth.GetCurrentUserAsync());
    }
}

public class OfflineCatalogTests(GatewayFixture gateway) : LauncherTestBase(gateway, offline: true)
{
    [Fact]
    public async Task GatewayDown_BuiltInCatalogAndManifests_AreUsedButNotCached()
    {
        // With the fixture offline, the catalog comes from the built-in list and is not written to
        // storage.
        var catalog = Get<IGameCatalogService>();
        Assert.Contains(await catalog.GetGamesAsync(), g => g.GameId == "project-caldenex");
        Assert.Null(await SecureStorage.GetAsync("game_catalog_cache"));
        Assert.Equal("0.2.1-alpha", (await catalog.GetPatchManifestAsync("project-caldenex"))?.LatestVersion);
        // The built-in manifests cover project-caldenex but not iron-harbor, which gives null
        // offline.
        Assert.Null(await catalog.GetPatchManifestAsync("iron-harbor"));
    }
}
