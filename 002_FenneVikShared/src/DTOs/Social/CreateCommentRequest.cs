/*
 * Carries only the text content a client sends when creating a comment.
 */
namespace FenneVik.Shared.DTOs.Social;

public record CreateCommentRequest(string Content);
