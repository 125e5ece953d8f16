using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

/// <summary>Update an existing news post.</summary>
/// <param name="Title">Post title.</param>
/// <param name="Summary">Short summary.</param>
/// <param name="Content">Full body content.</param>
/// <param name="Category">Post category.</param>
/// <param name="Tags">Tags.</param>
/// <param name="ImageUrl">Optional image URL.</param>
/// <param name="IsPinned">Pin status.</param>
/// <param name="SiteId">Optional site scope. <c>null</c> = global.</param>
public record UpdateNewsPostRequest(
    string Title,
    string Summary,
    string Content,
    NewsPostCategory Category,
    List<string> Tags,
    string ImageUrl,
    bool IsPinned,
    string? SiteId = null);
