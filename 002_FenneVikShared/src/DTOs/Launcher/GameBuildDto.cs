/*
 * Describes one game's build for one platform: version, size, optional checksum and executable
 * path, and availability.
 */
namespace FenneVik.Shared.DTOs.Launcher;

public record GameBuildDto(
    string GameId,
    string Platform,
    string LatestVersion,
    long BuildSizeBytes,
    string? Checksum,
    string? ExecutableRelativePath,
    string MinLauncherVersion,
    bool IsAvailable,
    List<PatchNote>? PatchNotes,
    DateTimeOffset UpdatedAt
);
