/*
 * Describes one comment: its id, the author's id and username, its text and when it was created.
 */
namespace FenneVik.Shared.DTOs.Social;

public record WallPostCommentDto(
    string CommentId,
    string AuthorId,
    string AuthorUsername,
    string Content,
    DateTimeOffset CreatedAt);
