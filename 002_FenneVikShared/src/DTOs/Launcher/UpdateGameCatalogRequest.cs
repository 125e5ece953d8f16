/*
 * Request record that carries the catalog fields for a game entry, with one optional value per
 * field.
 */
namespace FenneVik.Shared.DTOs.Launcher;

/// <summary>
/// Every member is nullable, so a caller can leave any field unset; ReleaseDate is a plain string
/// rather than a date type.
/// </summary>
public record UpdateGameCatalogRequest(
    string? Name,
    string? ShortDescription,
    string? FullDescription,
    string? Developer,
    string? Publisher,
    string? HeaderImageUrl,
    string? LogoImageUrl,
    string? TrailerUrl,
    List<string>? Genres,
    List<string>? Tags,
    List<GamePlatformLink>? PlatformLinks,
    GameSystemRequirements? SystemRequirements,
    string? Version,
    string? ReleaseDate,
    bool? IsEarlyAccess,
    bool? IsComingSoon,
    bool? IsVisible,
    int? SortOrder,
    string? StateGameId,
    string? LinkedCmsPageId,
    string? LinkedProjectId,
    bool? SupportsModding,
    ModProfile? ModProfile
);
