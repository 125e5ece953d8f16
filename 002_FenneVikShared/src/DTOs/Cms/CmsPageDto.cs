/*
 * Data records for a CMS page's sections and for a request that updates one section.
 */
namespace FenneVik.Shared.DTOs.Cms;

public record CmsPageDto(
    string PageId,
    List<CmsPageSectionDto> Sections);

/// <summary>
/// Fields left out become null, with SortOrder zero and IsVisible true.
/// </summary>
public record UpdateCmsSectionRequest(
    string Title,
    string Content,
    string? Subtitle = null,
    string? ImageUrl = null,
    string? VideoUrl = null,
    string? BackgroundImageUrl = null,
    string? CssClass = null,
    int SortOrder = 0,
    bool IsVisible = true);
