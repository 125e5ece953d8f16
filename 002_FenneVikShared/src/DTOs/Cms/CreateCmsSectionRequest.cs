/*
 * Holds the input for creating a CMS page section; only PageId, SectionType, Title and Content
 * have no default.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Cms;

/// <summary>
/// SiteId defaults to null here, unlike the "solvilor" default on CmsPageSectionDto.
/// </summary>
public record CreateCmsSectionRequest(
    string PageId,
    CmsSectionType SectionType,
    string Title,
    string? Content,
    string? Subtitle = null,
    string? ImageUrl = null,
    string? VideoUrl = null,
    string? BackgroundImageUrl = null,
    string? CssClass = null,
    int SortOrder = 0,
    bool IsVisible = true,
    string? SiteId = null
);
