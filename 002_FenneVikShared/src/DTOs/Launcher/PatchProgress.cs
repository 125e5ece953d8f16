using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Launcher;

/// <summary>
/// ErrorMessage is null unless the status reports a failure or a pause.
/// </summary>
public record PatchProgress(
    string GameId,
    PatchStatus Status,
    string TargetVersion,
    double ProgressPercent,
    long BytesDownloaded,
    long TotalBytes,
    string? ErrorMessage = null,
    double? DownloadSpeedBytesPerSec = null);
