using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Launcher;

/// <summary>
/// ErrorMessage has no default, so every caller must pass it, even as null.
/// </summary>
public record PatchProgress(
    string GameId,
    PatchStatus Status,
    string TargetVersion,
    double ProgressPercent,
    long BytesDownloaded,
    long TotalBytes,
    string? ErrorMessage,
    double? DownloadSpeedBytesPerSec = null);
