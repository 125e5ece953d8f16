/*
 * Immutable catalog records in which a game title holds its store links per platform and its
 * release info, with optional requirements, development status and mod profile.
 */
namespace FenneVik.Shared.DTOs.Launcher;

/// <summary>
/// Parameters after ReleaseInfo have defaults, so callers may omit them.
/// </summary>
public record GameTitle(
    string GameId,
    string Name,
    string ShortDescription,
    string FullDescription,
    string Developer,
    string Publisher,
    string? HeaderImageUrl,
    string? LogoImageUrl,
    string? TrailerUrl,
    List<string> Genres,
    List<string> Tags,
    List<GamePlatformLink> PlatformLinks,
    GameReleaseInfo ReleaseInfo,
    GameSystemRequirements? SystemRequirements = null,
    // Development status fields (optional)
    string? DevelopmentPhase = null,
    int? DevelopmentProgress = null,
    bool SupportsModding = false,
    // Mod profile metadata
    ModProfile? ModProfile = null);

/// <summary>
/// Price is nullable and separate from IsFree; neither constrains the other here.
/// </summary>
public record GamePlatformLink(
    FenneVik.Shared.Enums.GamePlatform Platform,
    string StoreUrl,
    string? Price,
    bool IsFree);

/// <summary>
/// ReleaseDate may be null; both flags default to false.
/// </summary>
public record GameReleaseInfo(
    string Version,
    DateTimeOffset? ReleaseDate,
    bool IsEarlyAccess = false,
    bool IsComingSoon = false);
