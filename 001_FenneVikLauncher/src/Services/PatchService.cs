/*
 * Manages game installs for a launcher. Install records, custom install paths and resume offsets
 * are kept in MAUI SecureStorage under prefixed keys per game, and catalog patch manifests are
 * checked for newer versions. StartDownloadAsync registers a cancellation source per game and
 * starts a background task: a real download through DownloadEngine, or a timed simulation when the
 * catalog returns no download URL. That task reports each phase through OnProgressChanged and
 * saves the install record on success. Pause and cancel stop it through the shared token
 * dictionary; pause keeps the partial archive for a later resume, while cancel deletes it.
 */
using System.IO.Compression;
using System.Text.Json;

using FenneVik.Contracts.Services;
using FenneVik.Shared.DTOs.Launcher;
using FenneVik.Shared.Enums;

using Microsoft.Maui.Storage;

namespace FenneVik.Launcher.Services;

/// <summary>
/// Implementación real de IPatchService con:
/// - Registro local de instalaciones (SecureStorage/MAUI Essentials)
/// - Descarga real con recuperación/resume mediante DownloadEngine
/// - Lanzamiento del juego mediante GameProcessManager
/// </summary>
public class PatchService : IPatchService
{
    // ── Keys de storage ──
    private const string InstallKeyPrefix = "install_";
    /// <summary>
    /// Holds the user-chosen install folder for each game; when it is absent, GetInstallPathAsync
    /// falls back to the default folder under Program Files.
    /// </summary>
    private const string InstallPathKeyPrefix = "installpath_";
    /// <summary>
    /// Holds, as decimal text, the byte count of the partial archive, which RealDownloadAsync reads
    /// back to decide the resume offset.
    /// </summary>
    private const string ResumeByteKeyPrefix = "resume_bytes_";

    private readonly IGameCatalogService _catalog;
    private readonly GameProcessManager _processManager;
    /// <summary>
    /// Created in the constructor rather than injected; its DownloadAsync and static
    /// ExtractZipAsync do all the downloading and unpacking.
    /// </summary>
    private readonly DownloadEngine _downloadEngine;

    /// <summary>
    /// Raised both by the public start, pause and cancel methods and by the background download
    /// tasks, so subscribers see each status change for any game.
    /// </summary>
    public event Action<PatchProgress>? OnProgressChanged;

    //  ──  Estado de descargas activas ───

    private readonly Dictionary<string, CancellationTokenSource> _activeDownloads = new();

    /// <summary>
    /// Constructor con inyección de dependencias.
    /// </summary>
    public PatchService(IGameCatalogService catalog, GameProcessManager processManager)
    {
        _catalog = catalog;
        _processManager = processManager;
        _downloadEngine = new DownloadEngine();
    }

    // ── Lifecycle de juegos ──

    public async Task<List<LocalGameInstall>> GetInstalledGamesAsync()
    {
        var games = new List<LocalGameInstall>();

        // Obtener todos los juegos del catálogo y verificar cuáles están instalados
        var catalogGames = await _catalog.GetGamesAsync();

        // Only games the catalog currently lists are checked, one storage read at a time, so a
        // stored install for a game missing from the catalog is not returned.
        foreach (var game in catalogGames)
        {
            var install = await GetInstallInfoAsync(game.GameId);
            if (install is not null)
                games.Add(install);
        }

        return games;
    }

    public async Task<LocalGameInstall?> GetInstallInfoAsync(string gameId)
    {
        try
        {
            // Leer de SecureStorage
            var json = await SecureStorage.GetAsync($"{InstallKeyPrefix}{gameId}");
            // A missing key and an empty value both mean the game is not installed.
            if (string.IsNullOrEmpty(json))
                return null;

            return JsonSerializer.Deserialize<LocalGameInstall>(json);
        }
        catch (Exception)
        {
            // Unreadable storage and JSON that fails to deserialize both end here, so a corrupt
            // record reads the same as no install instead of throwing.
            return null;
        }
    }

    // ── Actualización ──

    public async Task<PatchProgress> CheckForUpdateAsync(string gameId)
    {
        var install = await GetInstallInfoAsync(gameId);
        if (install is null)
        {
            // A game that is not installed is reported as UpToDate with a message, not as Failed,
            // so callers must read the message to tell the two cases apart.
            return new PatchProgress(gameId, PatchStatus.UpToDate, null, 0, 0, 0,
                "Game is not installed");
        }

        var manifest = await _catalog.GetPatchManifestAsync(gameId);
        if (manifest is null)
        {
            // Sin parche publicado → juego ya está actualizado
            return new PatchProgress(gameId, PatchStatus.UpToDate, null, 0, 0, 0);
        }

        // Example: manifest 1.10.0 against installed 1.9.0 parses numerically as 1.10 > 1.9, so an
        // update of PatchSizeBytes is offered.
        if (IsNewerVersion(manifest.LatestVersion, install.InstalledVersion))
        {
            return new PatchProgress(
                gameId,
                PatchStatus.UpdateAvailable,
                manifest.LatestVersion,
                0,
                0,
                manifest.PatchSizeBytes);
        }

        // A percentage of 100 with zero byte counts means nothing to download; the version
        // reported is the installed one.
        return new PatchProgress(gameId, PatchStatus.UpToDate, install.InstalledVersion, 100, 0, 0);
    }

    // ── Descarga ──

    public async Task<PatchProgress> StartDownloadAsync(string gameId)
    {
        // Cancelar descarga anterior si existe
        if (_activeDownloads.TryGetValue(gameId, out var existingCts))
        {
            // Cancelling the previous token ends its task, whose finally then leaves the entry
            // alone, so the new token registered below stays in reach of pause and cancel.
            await existingCts.CancelAsync();
            existingCts.Dispose();
        }

        var cts = new CancellationTokenSource();
        // Registered before the catalog lookups so that a pause or cancel issued while they run
        // already finds this token.
        _activeDownloads[gameId] = cts;

        var game = await _catalog.GetGameByIdAsync(gameId);
        if (game is null)
        {
            // Undoes the registration so no stale token stays behind for a game that cannot be
            // downloaded.
            _activeDownloads.Remove(gameId);
            cts.Dispose();
            return new PatchProgress(gameId, PatchStatus.Failed, null, 0, 0, 0,
                "Game not found in catalog");
        }

        var manifest = await _catalog.GetPatchManifestAsync(gameId);
        var targetVersion = manifest?.LatestVersion ?? game.ReleaseInfo.Version;
        // The 5 GB fallback only sizes the simulation and the initial event; the real path reports
        // the totals given by the engine callback and the download info.
        var totalBytes = manifest?.PatchSizeBytes ?? 5L * 1024 * 1024 * 1024; // 5 GB

        // Obtener URL real de descarga
        var downloadInfo = await _catalog.GetDownloadUrlAsync(gameId);
        // The returned task is discarded, not awaited, so this method returns at once and the
        // download's own errors reach callers only as Failed progress events.
        if (downloadInfo is not null)
        {
            // Descarga real (DownloadEngine)
            _ = RealDownloadAsync(gameId, targetVersion, downloadInfo, cts.Token);
        }
        else
        {
            // Fallback: simulación (si el CDN no está configurado)
            _ = SimulateDownloadAsync(gameId, targetVersion, totalBytes, cts.Token);
        }

        var initialProgress = new PatchProgress(gameId, PatchStatus.Downloading, targetVersion, 0, 0, totalBytes);
        OnProgressChanged?.Invoke(initialProgress);
        return initialProgress;
    }

    public async Task PauseDownloadAsync(string gameId)
    {
        if (_activeDownloads.TryGetValue(gameId, out var cts))
        {
            // Cancelling stops the running task; for a real download its
            // OperationCanceledException handler records the partial file's length so a later
            // start can resume from it.
            await cts.CancelAsync();
            cts.Dispose();
            // Removed here because the cancelled task's finally block skips removal once its token
            // is cancelled.
            _activeDownloads.Remove(gameId);

            var progress = new PatchProgress(gameId, PatchStatus.Paused, null, 0, 0, 0, "Download paused");
            OnProgressChanged?.Invoke(progress);
        }
    }

    public async Task<bool> HasResumeDataAsync(string gameId)
    {
        var installPath = await GetInstallPathAsync(gameId);
        // Must match the path RealDownloadAsync checks (the zip output path plus .part) and the
        // one CleanupPartFileAsync deletes; it follows the current install path, so changing the
        // path hides an older partial file.
        var partPath = Path.Combine(installPath, $"{gameId}.zip.part");
        return File.Exists(partPath); // Archivo .part en la carpeta de instalación
    }

    public async Task UninstallGameAsync(string gameId)
    {
        // 1. Eliminar carpeta de instalación
        var installPath = await GetInstallPathAsync(gameId);
        if (Directory.Exists(installPath))
        {
            // The recursive delete removes the extracted game, the archive and any partial
            // download together, since all of them live under the install folder.
            try { Directory.Delete(installPath, true); }
            catch { /* Continuar aunque falle la eliminación de carpeta */ }
        }

        // 2. Limpiar entradas de SecureStorage
        try
        {
            // Removing the three keys drops the install record, the custom path and the resume
            // offset, so later calls fall back to the default path.
            SecureStorage.Remove($"{InstallKeyPrefix}{gameId}");
            SecureStorage.Remove($"{InstallPathKeyPrefix}{gameId}");
            SecureStorage.Remove($"{ResumeByteKeyPrefix}{gameId}");
        }
        catch { /* Ignorar errores de storage */ }
    }

    public Task CancelDownloadAsync(string gameId)
    {
        if (_activeDownloads.TryGetValue(gameId, out var cts))
        {
            // Unlike pause, this path also deletes the partial file and the resume key, so the
            // next start finds no part file and begins at byte zero.
            cts.Cancel();
            cts.Dispose();
            _activeDownloads.Remove(gameId);

            // Limpiar archivo parcial
            _ = CleanupPartFileAsync(gameId);

            // Cancellation is reported with the Failed status and a message; no separate cancelled
            // status is used.
            var progress = new PatchProgress(gameId, PatchStatus.Failed, null, 0, 0, 0, "Download cancelled");
            OnProgressChanged?.Invoke(progress);
        }

        return Task.CompletedTask;
    }

    // ── Lanzamiento del juego ──

    public async Task LaunchGameAsync(string gameId)
    {
        var install = await GetInstallInfoAsync(gameId);
        if (install is null)
            throw new InvalidOperationException($"Game '{gameId}' is not installed");

        // Checked first, so a missing executable raises FileNotFoundException before the process
        // manager is called.
        if (!File.Exists(install.ExecutablePath))
            throw new FileNotFoundException($"Game executable not found at: {install.ExecutablePath}");

        // A false result is reported as the game possibly already running; LastPlayedAt is updated
        // only after a successful launch.
        var launched = await _processManager.LaunchAsync(gameId, install.ExecutablePath, null);
        if (!launched)
            throw new InvalidOperationException($"Failed to launch game '{gameId}' — it may already be running");

        // Actualizar último uso
        var updated = install with { LastPlayedAt = DateTimeOffset.UtcNow };
        // SaveInstallInfoAsync swallows storage errors, so the launch still counts as done even if
        // the new timestamp is not stored.
        await SaveInstallInfoAsync(updated);
    }

    /// <summary>
    /// Obtiene la ruta de instalación de un juego.
    /// </summary>
    public async Task<string> GetInstallPathAsync(string gameId)
    {
        try
        {
            // A missing key gives the default path and a storage error falls back to it too, so
            // callers always get a path.
            return await SecureStorage.GetAsync($"{InstallPathKeyPrefix}{gameId}")
                   ?? GetDefaultInstallPath(gameId);
        }
        catch
        {
            return GetDefaultInstallPath(gameId);
        }
    }

    /// <summary>
    /// Configura una ruta personalizada de instalación para un juego.
    /// </summary>
    public async Task SetInstallPathAsync(string gameId, string path)
    {
        // Only records the path; existing files are not moved, and later installs, resume checks
        // and uninstalls use the new folder.
        await SecureStorage.SetAsync($"{InstallPathKeyPrefix}{gameId}", path);
    }

    // ── Métodos privados ──

    /// <summary>
    /// Compara versiones numéricamente cuando es posible; si no, por texto.
    /// </summary>
    private static bool IsNewerVersion(string latest, string installed)
    {
        if (Version.TryParse(latest, out var latestVersion) && Version.TryParse(installed, out var installedVersion))
            return latestVersion > installedVersion;

        // Text fallback compares ordinally: '1.10-beta' against '1.9' first differs at the third
        // character, where '1' sorts before '9', so it returns false; equal strings also return
        // false.
        return string.Compare(latest, installed, StringComparison.OrdinalIgnoreCase) > 0;
    }

    /// <summary>
    /// Descarga real con checksum, resume y extracción ZIP.
    /// </summary>
    private async Task RealDownloadAsync(
        string gameId,
        string targetVersion,
        GameDownloadUrlResponse downloadInfo,
        CancellationToken cancellationToken)
    {
        try
        {
            var installPath = await GetInstallPathAsync(gameId);
            // Creates the folder on first install and does nothing if it already exists.
            Directory.CreateDirectory(installPath);

            // The resume check below looks for this path with .part appended, which must stay the
            // same as in HasResumeDataAsync and CleanupPartFileAsync.
            var outputPath = Path.Combine(installPath, $"{gameId}.zip");
            Action<long, long, double> progressAction = (bytesDownloaded, total, speed) =>
            {
                // Example: 52,428,800 of 209,715,200 bytes gives 25.0 percent; a total of 0
                // reports 0 rather than dividing by zero.
                var percent = total > 0 ? (double)bytesDownloaded / total * 100 : 0;
                var progress = new PatchProgress(gameId, PatchStatus.Downloading, targetVersion,
                    Math.Round(percent, 1), bytesDownloaded, total, null, speed);
                OnProgressChanged?.Invoke(progress);

                // Persistir byte actual para resume
                if (bytesDownloaded % (10 * 1048576) < 1048576) // Cada ~10 MB
                {
                    // The condition holds while the count lies in the first MiB of each 10 MiB
                    // span: 20,971,520 + 500,000 saves (remainder 500,000), but 26,214,400 does
                    // not (remainder 5,242,880). The write is not awaited and may repeat within
                    // one span.
                    try { _ = SecureStorage.SetAsync($"{ResumeByteKeyPrefix}{gameId}", bytesDownloaded.ToString()); }
                    catch { /* Ignorar errores de storage */ }
                }
            };

            var expectedSize = downloadInfo.SizeBytes;
            long startByte = 0;
            var partFile = outputPath + ".part";
            try
            {
                if (File.Exists(partFile))
                {
                    var resumeStr = await SecureStorage.GetAsync($"{ResumeByteKeyPrefix}{gameId}");
                    if (long.TryParse(resumeStr, out var savedByte))
                    {
                        var info = new FileInfo(partFile);
                        // Resumes only when the partial file's length equals the saved offset;
                        // otherwise startByte stays 0, e.g. a saved 31,457,280 with a
                        // 31,500,000-byte file starts from zero.
                        if (info.Length == savedByte)
                            startByte = savedByte;
                    }
                }
            }
            catch { /* SecureStorage no disponible en alguna plataforma */ }

            // Any exception from here on reaches the handlers below: OperationCanceledException
            // keeps resume data, and any other exception becomes a Failed event.
            await _downloadEngine.DownloadAsync(
                downloadInfo.DownloadUrl,
                outputPath,
                downloadInfo.Checksum,
                expectedSize,
                startByte,
                progressAction,
                cancellationToken);

            // Verificando
            var verifyProgress = new PatchProgress(gameId, PatchStatus.Verifying, targetVersion, 100,
                expectedSize, expectedSize);
            // Verifying and Extracting are raised back to back; the checksum was handed to
            // DownloadAsync, and this method runs no check of its own.
            OnProgressChanged?.Invoke(verifyProgress);

            // Extrayendo
            var extractProgress = new PatchProgress(gameId, PatchStatus.Extracting, targetVersion, 100,
                expectedSize, expectedSize);
            OnProgressChanged?.Invoke(extractProgress);

            // Extraer ZIP
            var extractPath = Path.Combine(installPath, "game");
            // Extracts into a game subfolder; the archive is deleted only if extraction returns
            // without throwing.
            await DownloadEngine.ExtractZipAsync(outputPath, extractPath);

            // Limpiar ZIP
            if (File.Exists(outputPath))
                File.Delete(outputPath);

            // Limpiar resume bytes
            try { SecureStorage.Remove($"{ResumeByteKeyPrefix}{gameId}"); }
            catch { /* Ignorar errores de storage */ }

            // The executable is expected at game/{gameId}.exe inside the install folder, which is
            // the path LaunchGameAsync later checks.
            var installed = new LocalGameInstall(
                gameId,
                targetVersion,
                installPath,
                Path.Combine(extractPath, $"{gameId}.exe"),
                expectedSize,
                InstallStatus.Installed,
                DateTimeOffset.UtcNow,
                DateTimeOffset.MinValue,
                0);

            await SaveInstallInfoAsync(installed);

            var finalProgress = new PatchProgress(gameId, PatchStatus.UpToDate, targetVersion, 100,
                expectedSize, expectedSize);
            OnProgressChanged?.Invoke(finalProgress);
        }
        catch (OperationCanceledException)
        {
            // Cancelación limpia — el archivo .part se mantiene para resume
            try
            {
                var installPath = await GetInstallPathAsync(gameId);
                var partPath = Path.Combine(installPath, $"{gameId}.zip.part");
                if (File.Exists(partPath))
                {
                    var info = new FileInfo(partPath);
                    // Stores the partial file's actual length so the equality check at the next
                    // start accepts it.
                    await SecureStorage.SetAsync($"{ResumeByteKeyPrefix}{gameId}", info.Length.ToString());
                }
            }
            catch { /* No crítico */ }
        }
        catch (Exception ex)
        {
            // Any partial file or archive is left in place, and no resume offset is written on
            // this path.
            var errorProgress = new PatchProgress(gameId, PatchStatus.Failed, targetVersion, 0, 0, 0, ex.Message);
            OnProgressChanged?.Invoke(errorProgress);
        }
        finally
        {
            // A cancelled download's entry was already removed (pause, cancel) or replaced by a
            // newer one (restart) by whoever cancelled it, so only an uncancelled one removes it.
            if (!cancellationToken.IsCancellationRequested)
                _activeDownloads.Remove(gameId);
        }
    }

    /// <summary>
    /// Simulación de progreso cuando el CDN no está configurado.
    /// </summary>
    private async Task SimulateDownloadAsync(
        string gameId,
        string targetVersion,
        long totalBytes,
        CancellationToken cancellationToken)
    {
        try
        {
            var random = new Random();
            long bytesDownloaded = 0;
            // Each step adds between half a chunk and one and a half chunks, about fifty steps in
            // all; with the 5 GB default a chunk is 107,374,182 bytes.
            var chunkSize = totalBytes / 50;
            PatchProgress progress;

            // ── Fase 1: Descarga ──
            while (bytesDownloaded < totalBytes)
            {
                cancellationToken.ThrowIfCancellationRequested();

                var increment = (long)(chunkSize * (0.5 + random.NextDouble()));
                bytesDownloaded = Math.Min(bytesDownloaded + increment, totalBytes);
                var percent = (double)bytesDownloaded / totalBytes * 100.0;
                // Fake speed between 50 and 150 MiB per second.
                var speed = (50 + random.NextDouble() * 100) * 1024 * 1024;

                progress = new PatchProgress(gameId, PatchStatus.Downloading, targetVersion,
                    Math.Round(percent, 1), bytesDownloaded, totalBytes, null, speed);
                OnProgressChanged?.Invoke(progress);

                // The delay takes the token, so a pause ends the 100 to 299 ms wait at once
                // instead of finishing the step.
                await Task.Delay(random.Next(100, 300), cancellationToken);
            }

            // ── Fase 2: Verificación ──
            progress = new PatchProgress(gameId, PatchStatus.Verifying, targetVersion, 100,
                totalBytes, totalBytes);
            OnProgressChanged?.Invoke(progress);
            await Task.Delay(1000, cancellationToken);

            // ── Fase 3: Extracción ──
            progress = new PatchProgress(gameId, PatchStatus.Extracting, targetVersion, 100,
                totalBytes, totalBytes);
            OnProgressChanged?.Invoke(progress);
            await Task.Delay(1500, cancellationToken);

            var installPath = await GetInstallPathAsync(gameId);
            // Unlike the real path, the executable is recorded directly in the install folder with
            // no game subfolder, and no files are written.
            var installed = new LocalGameInstall(
                gameId,
                targetVersion,
                installPath,
                Path.Combine(installPath, $"{gameId}.exe"),
                totalBytes,
                InstallStatus.Installed,
                DateTimeOffset.UtcNow,
                DateTimeOffset.MinValue,
                0);

            await SaveInstallInfoAsync(installed);

            progress = new PatchProgress(gameId, PatchStatus.UpToDate, targetVersion, 100,
                totalBytes, totalBytes);
            OnProgressChanged?.Invoke(progress);
        }
        catch (OperationCanceledException)
        {
            // Cancelación limpia
        }
        catch (Exception ex)
        {
            var progress = new PatchProgress(gameId, PatchStatus.Failed, targetVersion, 0, 0, totalBytes,
                ex.Message);
            OnProgressChanged?.Invoke(progress);
        }
        finally
        {
            // Same removal rule as in RealDownloadAsync.
            if (!cancellationToken.IsCancellationRequested)
                _activeDownloads.Remove(gameId);
        }
    }

    /// <summary>
    /// Called after the token is cancelled, without waiting for the download task to finish; any
    /// error is ignored.
    /// </summary>
    private async Task CleanupPartFileAsync(string gameId)
    {
        try
        {
            var installPath = await GetInstallPathAsync(gameId);
            var partPath = Path.Combine(installPath, $"{gameId}.zip.part");
            if (File.Exists(partPath))
                File.Delete(partPath);

            // Limpiar resume bytes
            try { SecureStorage.Remove($"{ResumeByteKeyPrefix}{gameId}"); }
            catch { /* Ignorar errores de storage */ }
        }
        catch { /* No crítico */ }
    }

    private async Task SaveInstallInfoAsync(LocalGameInstall install)
    {
        try
        {
            var json = JsonSerializer.Serialize(install);
            // Stored under the key that GetInstallInfoAsync reads; a storage failure is dropped
            // silently, so the record may not persist.
            await SecureStorage.SetAsync($"{InstallKeyPrefix}{install.GameId}", json);
        }
        catch (Exception)
        {
            // SecureStorage no disponible
        }
    }

    /// <summary>
    /// The default is a per-game folder under Solvilor inside the ProgramFiles special folder.
    /// </summary>
    private static string GetDefaultInstallPath(string gameId)
    {
        return Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
            "Solvilor",
            gameId);
    }
}
