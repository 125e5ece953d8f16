/*
 * Declares local game install and patch control, keyed by gameId: listing installs, checking for
 * and starting downloads, pausing, cancelling, checking for resume data, uninstalling, launching,
 * and getting or setting the install path. PatchProgress comes back from check and start, and also
 * through OnProgressChanged.
 */
using FenneVik.Shared.DTOs.Launcher;

namespace FenneVik.Contracts.Services;

public interface IPatchService
{
    Task<List<LocalGameInstall>> GetInstalledGamesAsync();
    Task<LocalGameInstall> GetInstallInfoAsync(string gameId);
    Task<PatchProgress> CheckForUpdateAsync(string gameId);
    Task<PatchProgress> StartDownloadAsync(string gameId);
    Task CancelDownloadAsync(string gameId);
    Task PauseDownloadAsync(string gameId);
    Task<bool> HasResumeDataAsync(string gameId);
    Task UninstallGameAsync(string gameId);
    Task LaunchGameAsync(string gameId);
    Task<string> GetInstallPathAsync(string gameId);
    Task SetInstallPathAsync(string gameId, string path);
    event Action<PatchProgress>? OnProgressChanged;
}
