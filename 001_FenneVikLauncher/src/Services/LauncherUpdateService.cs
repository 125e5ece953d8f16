using System.Diagnostics;
using System.IO.Compression;
using System.Net.Http.Json;
using FenneVik.Shared.DTOs.Launcher;
using FenneVik.Shared.Models;
using Microsoft.Extensions.Logging;

namespace FenneVik.Launcher.Services;

/// <summary>
/// Checks for and downloads launcher updates from the GameServer's build store.
/// Uses the external SolvilorUpdater.exe process to safely swap files
/// before restarting the launcher — avoiding Windows file-lock issues.
/// </summary>
public class LauncherUpdateService
{
    private readonly HttpClient _httpClient;
    private readonly ILogger<LauncherUpdateService> _logger;

    public LauncherUpdateInfo? AvailableUpdate { get; private set; }
    public bool IsDownloading { get; private set; }
    public double DownloadProgress { get; private set; }
    public event Action? OnUpdateProgressChanged;

    private const string InstalledVersionKey = "launcher_installed_version";

    public LauncherUpdateService(IHttpClientFactory httpClientFactory, ILogger<LauncherUpdateService> logger)
    {
        // Relative request paths, such as the one in CheckForUpdateAsync, resolve against the base
        // address configured for this named client.
        _httpClient = httpClientFactory.CreateClient("GatewayClient");
        _logger = logger;
    }

    public async Task<string> GetCurrentVersionAsync()
    {
        // Check our install-tracking key first
        var installedVer = await SecureStorage.GetAsync(InstalledVersionKey);
        // After an update has been applied, the stored version takes precedence over the manifest
        // version.
        if (!string.IsNullOrEmpty(installedVer))
            return installedVer;

        // Fall back to the MAUI manifest version
        return AppInfo.VersionString;
    }

    public async Task<LauncherUpdateInfo?> CheckForUpdateAsync()
    {
        try
        {
            var currentVersion = await GetCurrentVersionAsync();
            var response = await _httpClient.GetAsync("api/gameserver/builds/solvilor-launcher");

            if (!response.IsSuccessStatusCode) return null;

            var result = await response.Content.ReadFromJsonAsync<ApiResponse<GameBuildDto>>();
            if (result?.Success != true || result.Data is null) return null;

            var latestVersion = result.Data.LatestVersion;

            // Numeric comparison applies only when both strings parse as Version, so "1.10" beats
            // "1.9". Otherwise ordinal text comparison is used, where "1.10" sorts below "1.9".
            var isNewer = Version.TryParse(latestVersion, out var latest) && Version.TryParse(currentVersion, out var current)
                ? latest > current
                : string.Compare(latestVersion, currentVersion, StringComparison.OrdinalIgnoreCase) > 0;

            if (isNewer)
            {
                // SizeBytes serves only as the progress total when the download reports no
                // Content-Length.
                AvailableUpdate = new LauncherUpdateInfo(currentVersion, latestVersion, result.Data.BuildSizeBytes);

                _logger.LogInformation("Launcher update available: {Current} -> {Latest}",
                    currentVersion, latestVersion);
                return AvailableUpdate;
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to check for launcher updates");
        }

        return null;
    }

    public async Task DownloadAndApplyUpdateAsync()
    {
        // Does nothing unless CheckForUpdateAsync has found a newer version.
        if (AvailableUpdate is null) return;

        IsDownloading = true;
        DownloadProgress = 0;
        OnUpdateProgressChanged?.Invoke();

        try
        {
            var appDir = AppContext.BaseDirectory;
            var stagingDir = Path.Combine(appDir, "update-staging");
            var zipPath = Path.Combine(appDir, "update.zip");

            // Clean up previous staging
            if (Directory.Exists(stagingDir)) Directory.Delete(stagingDir, true);
            if (File.Exists(zipPath)) File.Delete(zipPath);

            // Download latest launcher zip from public URL (avoids API auth requirement)
            _logger.LogInformation("Downloading launcher update v{Version}...", AvailableUpdate.LatestVersion);
            // The environment variable, when set, overrides the built-in download address.
            var downloadUrl = Environment.GetEnvironmentVariable("FENNEVIK_LAUNCHER_DOWNLOAD_URL")
                ?? "https://launcher-downloads.example/downloads/Solvilor-Launcher-Windows-x64.zip";

            // Direct download — don't use GatewayClient since this is a public URL
            using var directClient = new HttpClient { Timeout = TimeSpan.FromMinutes(10) };
            using var downloadResponse = await directClient.GetAsync(downloadUrl, HttpCompletionOption.ResponseHeadersRead);
            downloadResponse.EnsureSuccessStatusCode();

            // Without a Content-Length, the server-reported build size is the total. If that is 0
            // as well, progress stays 0 until the download ends.
            var totalBytes = downloadResponse.Content.Headers.ContentLength ?? AvailableUpdate.SizeBytes;
            var downloadedBytes = 0L;

            await using var contentStream = await downloadResponse.Content.ReadAsStreamAsync();
            await using var fileStream = new FileStream(zipPath, FileMode.Create, FileAccess.Write, FileShare.None, 1_048_576);

            var buffer = new byte[1_048_576];
            int bytesRead;
            while ((bytesRead = await contentStream.ReadAsync(buffer)) > 0)
            {
                await fileStream.WriteAsync(buffer.AsMemory(0, bytesRead));
                downloadedBytes += bytesRead;
                // This is a percentage, not a fraction: 52,428,800 of 104,857,600 bytes gives 50.
                DownloadProgress = totalBytes > 0 ? (double)downloadedBytes / totalBytes * 100 : 0;
                OnUpdateProgressChanged?.Invoke();
            }

            // The zip is closed before extraction opens it again.
            await fileStream.DisposeAsync();
            _logger.LogInformation("Download complete ({Bytes} bytes). Extracting to {StagingDir}...", downloadedBytes, stagingDir);
            // Forced to 100 because the computed value may not reach it, for example when the
            // total was unknown.
            DownloadProgress = 100;
            OnUpdateProgressChanged?.Invoke();

            // Extract zip to staging folder (launcher can still access its own files)
            ZipFile.ExtractToDirectory(zipPath, stagingDir, overwriteFiles: true);

            // Remove the downloaded zip
            File.Delete(zipPath);

            _logger.LogInformation("Extraction complete. Files in staging: {Count}",
                Directory.GetFiles(stagingDir).Length);

            // Locate the updater executable
            var updaterExe = Path.Combine(appDir, "SolvilorUpdater.exe");
            // The copy beside the running launcher is preferred over the one just staged.
            if (!File.Exists(updaterExe))
            {
                // Fallback: look in staging (shouldn't happen normally)
                updaterExe = Path.Combine(stagingDir, "SolvilorUpdater.exe");
            }

            if (!File.Exists(updaterExe))
            {
                _logger.LogError("Updater executable not found. Manual update required.");
                throw new FileNotFoundException("SolvilorUpdater.exe not found");
            }

            // Pass our PID so the updater can wait until the launcher no longer holds any file handles
            var launcherPid = Environment.ProcessId;

            _logger.LogInformation("Launching updater (PID={LauncherPid})...", launcherPid);

            // The process handle is not kept, and the launcher does not wait for the updater to
            // finish.
            Process.Start(new ProcessStartInfo
            {
                FileName = updaterExe,
                Arguments = $"--pid {launcherPid} --source \"{stagingDir}\" --target \"{appDir}\" --exe FenneVik.Launcher.exe",
                UseShellExecute = true,
                CreateNoWindow = false
            });

            // Persist the new version, once the updater has started, so the launcher knows what it
            // is after restart
            await SecureStorage.SetAsync(InstalledVersionKey, AvailableUpdate.LatestVersion);

            // Let the updater spawn first, THEN shut down the launcher
            await Task.Delay(500);
            // On success IsDownloading is never cleared, because the launcher quits here.
            Application.Current?.Quit();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to download and apply update");
            // On failure the zip and staging folder are left behind. The next attempt deletes them
            // before downloading.
            IsDownloading = false;
            OnUpdateProgressChanged?.Invoke();
            throw;
        }
    }
}

/// <summary>
/// Describes an available launcher update.
/// </summary>
public record LauncherUpdateInfo(string CurrentVersion, string LatestVersion, long SizeBytes);
