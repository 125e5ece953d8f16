/*
 * Declares the launcher contract for locating a game folder by its executable name, scanning a
 * profile's mod state at an install path, and downloading and running its installer with optional
 * progress reporting.
 */
using FenneVik.Shared.DTOs.Launcher;

namespace FenneVik.Contracts.Services;

public interface IModPatcherService
{
    Task<string> BrowseForGameFolderAsync(string gameExecutableName);
    Task<ModScanResult?> ScanModStateAsync(ModProfile profile, string installPath);
    Task<bool> DownloadAndRunInstallerAsync(ModProfile profile, string installPath, Action<double>? onProgress = null);
}
