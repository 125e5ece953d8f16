/*
 * Describes one locally installed game as a record, with playtime starting at zero, no mod version
 * and mod status NotScanned unless given.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Launcher;

public record LocalGameInstall(
    string GameId,
    string InstalledVersion,
    string InstallPath,
    string ExecutablePath,
    long InstallSizeBytes,
    InstallStatus Status,
    DateTimeOffset InstalledAt,
    DateTimeOffset LastPlayedAt,
    long TotalPlaytimeSeconds = 0,
    string? ModVersion = null,
    ModStatus ModStatus = ModStatus.NotScanned);
