/*
 * Immutable records carrying a game's minimum and recommended hardware requirements, and its
 * latest patch manifest with per-version notes.
 */
namespace FenneVik.Shared.DTOs.Launcher;

public record GameSystemRequirements(
    string MinOs,
    string MinCpu,
    string MinRam,
    string MinGpu,
    string MinStorage,
    string RecOs,
    string RecCpu,
    string RecRam,
    string RecGpu,
    string RecStorage
);

/// <summary>
/// Record equality compares PatchNotes by list reference, so manifests with identical notes in
/// separate lists are unequal.
/// </summary>
public record PatchManifest(
    string GameId,
    string LatestVersion,
    long PatchSizeBytes,
    string PatchUrl,
    string Checksum,
    List<PatchNote> PatchNotes,
    DateTimeOffset ReleasedAt
);

public record PatchNote(
    string Version,
    string Title,
    string Description,
    List<string> Changes,
    DateTimeOffset ReleasedAt
);
