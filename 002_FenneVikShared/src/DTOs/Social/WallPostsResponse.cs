/*
 * Has the same shape as the feed response: a list of posts and an optional next-page token.
 */
namespace FenneVik.Shared.DTOs.Social;

public record WallPostsResponse(List<WallPostDto> Posts, string? NextPageToken);
