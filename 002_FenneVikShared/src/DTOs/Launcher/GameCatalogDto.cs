using System;
using System.Collections.Generic;

namespace FenneVik.Shared.DTOs.Launcher;

/// <summary>
/// Games grid — summary row (always loaded). Full details via GetGameDetailsAsync.
/// </summary>
public record GameCatalogDto(
    string GameId,             // Primary key
    string Name,
    string ShortDescription,
    string FullDescription,
    string Developer,
    string Publisher,
    string HeaderImageUrl,     // Wide banner image
    string LogoImageUrl,       // Bolt logo (square)
    string TrailerUrl,         // YouTube embed URL
    List<string> Genres,       // Primary genres
    List<string> Tags,         // Searchable tags
    List<GamePlatformLink> PlatformLinks,
    GameSystemRequirements SystemRequirements,
    GameReleaseInfo ReleaseInfo,
    bool IsVisible,            // Show in catalog
    int SortOrder,             // Display order
    string? StateGameId,       // Link to state collection (if trackable)
    string? LinkedCmsPageId,   // CMS page ID (for Wiki/Guides/Roadmap/etc.)
    string? LinkedProjectId,   // Forge project ID (for Discussions/Patch Notes/Decal IDs)
    DateTimeOffset CreatedAt,
    DateTimeOffset UpdatedAt,
    bool SupportsModding = false,           // Indicates mod support infrastructure exists
    ModProfile? ModProfile = null           // Effective modding capabilities (inferred from mod category config)
);

/// <summary>
/// Server response for game catalog list.
/// </summary>
public record GameCatalogListResponse(
    List<GameCatalogDto> Games,
    int TotalCount
);
