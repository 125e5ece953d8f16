/*
 * Carries a list of comments, without the next-page token that the post responses have.
 */
namespace FenneVik.Shared.DTOs.Social;

public record WallPostCommentsResponse(List<WallPostCommentDto> Comments);
