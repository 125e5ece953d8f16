/*
 * Bundles one catalog game's descriptive text, image and trailer URLs, genre and tag lists,
 * platform links, system requirements and status flags into a single positional record.
 */
namespace FenneVik.Shared.DTOs.Launcher;

/// <summary>
/// Record equality compares the lists by reference, not by contents. Version and ReleaseDate are
/// plain strings with no format checked here, and callers may omit the trailing optional
/// parameters.
/// </summary>
public record CreateGameCatalogRequest(
    string Name,
    string ShortDescription,
    string FullDescription,
    string Developer,
    string Publisher,
    string HeaderImageUrl,
    string LogoImageUrl,
    string TrailerUrl,
    List<string> Genres,
    List<string> Tags,
    List<GamePlatformLink> PlatformLinks,
    GameSystemRequirements SystemRequirements,
    string Version,
    string ReleaseDate,
    bool IsEarlyAccess,
    bool IsComingSoon,
    int SortOrder = 0,
    string? StateGameId = null,
    string? LinkedCmsPageId = null,
    string? LinkedProjectId = null,
    bool SupportsModding = false,
    ModProfile? ModProfile = null
);
