namespace FenneVik.Shared.DTOs.Cms;

/// <summary>
/// Holds the human-readable metadata for a CMS page — title, slug,
/// description, icon, image, category — alongside its pageId.
/// </summary>
public record CmsPageMetadataDto(
    string PageId,
    string Title,
    string Slug,
    string? Description,
    string? Icon,
    string? ImageUrl,
    string Category,
    string? SiteId,
    int SortOrder,
    bool IsVisible,
    DateTimeOffset CreatedAt,
    DateTimeOffset UpdatedAt,
    string? LinkedProjectId = null);

/// <summary>
/// Carries no PageId or timestamps, so the caller cannot supply them; an omitted Category becomes
/// "solutions", and pages default to visible with SortOrder 0.
/// </summary>
public record CreateCmsPageMetadataRequest(
    string Title,
    string Slug,
    string? Description = null,
    string? Icon = null,
    string? ImageUrl = null,
    string Category = "solutions",
    string? SiteId = null,
    int SortOrder = 0,
    bool IsVisible = true,
    string? LinkedProjectId = null);
