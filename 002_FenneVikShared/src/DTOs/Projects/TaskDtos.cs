/*
 * Immutable records that carry team, task attachment and task comment data, with list responses
 * wrapping each collection and the comment list also carrying an optional page token.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Projects;

public record TeamListResponse(List<DevTeamMemberDto> Members);

public record TaskAttachmentDto(
    string AttachmentId,
    string TaskId,
    string FileName,
    string ContentType,
    long FileSize,
    string UploadedBy,
    string UploadedByUsername,
    DateTimeOffset UploadedAt,
    string DownloadUrl);

public record AttachmentListResponse(List<TaskAttachmentDto> Attachments);

public record TaskCommentDto(
    string CommentId,
    string TaskId,
    string AuthorId,
    string AuthorUsername,
    string Content,
    DateTimeOffset CreatedAt);

/// <summary>
/// The request holds only the comment text, while the identifiers, author and timestamp appear in
/// TaskCommentDto.
/// </summary>
public record AddTaskCommentRequest(
    string Content);

public record TaskCommentListResponse(
    List<TaskCommentDto> Comments,
    string? NextPageToken);
