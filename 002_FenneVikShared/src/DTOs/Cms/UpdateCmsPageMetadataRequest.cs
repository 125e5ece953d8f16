/*
 * Record for a request that changes a CMS page's metadata; only Title and Slug lack defaults.
 */
namespace FenneVik.Shared.DTOs.Cms;

public record UpdateCmsPageMetadataRequest(
    string Title,
    string Slug,
    string? Description = null,
    string? Icon = null,
    string? ImageUrl = null,
    string Category = "solutions",
    string SiteId = "solvilor",
    int SortOrder = 0,
    bool IsVisible = true,
    string? LinkedProjectId = null);
