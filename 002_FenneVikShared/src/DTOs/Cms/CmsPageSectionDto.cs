using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Cms;

/// <summary>
/// SiteId defaults to "solvilor" when omitted; these are positional parameters, so reordering
/// them breaks existing constructor calls.
/// </summary>
public record CmsPageSectionDto(
    string SectionId,
    string PageId,
    CmsSectionType SectionType,
    string Title,
    string? Content,
    string? Subtitle,
    string? ImageUrl,
    string? VideoUrl,
    string? BackgroundImageUrl,
    string? CssClass,
    int SortOrder,
    bool IsVisible,
    DateTimeOffset UpdatedAt,
    string? UpdatedBy,
    string SiteId = "solvilor"
);
