/*
 * Returns a list of wall posts along with an optional token for fetching the next page.
 */
namespace FenneVik.Shared.DTOs.Social;

public record FeedResponse(List<WallPostDto> Posts, string? NextPageToken);
