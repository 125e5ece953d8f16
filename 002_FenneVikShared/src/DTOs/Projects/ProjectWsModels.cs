/*
 * Immutable records describing project documents and whiteboards: read models with author and
 * timestamps, create requests that require a project id, and update requests whose fields are all
 * optional.
 */
namespace FenneVik.Shared.DTOs.Projects;

public record ProjectDocumentDto(
    string DocumentId,
    string Title,
    string Content,
    string? TaskId,
    string CreatedBy,
    string CreatedByUsername,
    DateTimeOffset CreatedAt,
    DateTimeOffset UpdatedAt,
    string? ProjectId = null);

public record CreateDocumentRequest(
    string Title,
    string Content,
    string ProjectId,
    string? TaskId = null
);

/// <summary>
/// Both fields default to null, so a caller can set only the one to change.
/// </summary>
public record UpdateDocumentRequest(
    string? Title = null,
    string? Content = null);

public record DocumentListResponse(
    List<ProjectDocumentDto> Documents,
    string? NextPageToken);

/// <summary>
/// Carries an element count rather than the elements themselves.
/// </summary>
public record WhiteboardDto(
    string WhiteboardId,
    string Title,
    string CreatedBy,
    string CreatedByUsername,
    int ElementCount,
    DateTimeOffset CreatedAt,
    DateTimeOffset UpdatedAt,
    string? ProjectId = null);

public record CreateWhiteboardRequest(
    string Title,
    string ProjectId
);
public record UpdateWhiteboardRequest(
    string? Title = null
);
