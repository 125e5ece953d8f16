using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

/// <summary>
/// Canonical news post object sent to clients.
/// </summary>
public record NewsPostDto(
    string PostId,
    string Title,
    string Slug,
    string Summary,
    string Content,
    NewsPostCategory Category,
    NewsPostStatus Status,
    string AuthorId,
    string AuthorUsername,
    List<string> Tags,
    string? ImageUrl,
    bool IsPinned,
    DateTimeOffset CreatedAt,
    DateTimeOffset? PublishedAt,
    string SiteId = "solvilor"
);

/// <summary>Lighter version for listing news cards.</summary>
public record NewsPostSummaryDto(
    string PostId,
    string Title,
    string Slug,
    string Summary,
    NewsPostCategory Category,
    string AuthorUsername,
    string? ImageUrl,
    bool IsPinned,
    DateTimeOffset? PublishedAt,
    string SiteId = "solvilor"
);

/// <summary>Paginated news list response.</summary>
public record NewsListResponse(
    List<NewsPostSummaryDto> Posts,
    int TotalCount,
    string? NextPageToken
);
