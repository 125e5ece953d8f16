using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

/// <summary>Create a new news post.</summary>
/// <param name="Title">Post title.</param>
/// <param name="Summary">Short summary.</param>
/// <param name="Content">Full body content.</param>
/// <param name="Category">Post category.</param>
/// <param name="Tags">Tags.</param>
/// <param name="ImageUrl">Optional image URL.</param>
/// <param name="IsPinned">If true, post is pinned.</param>
/// <param name="SiteId">Optional site scope. <c>null</c> = global.</param>
public record CreateNewsPostRequest(
    string Title,
    string Summary,
    string Content,
    NewsPostCategory Category,
    List<string> Tags,
    string ImageUrl,
    bool IsPinned = false,
    string? SiteId = null);
