/*
 * Immutable records that carry project-task and sprint data: an update request whose fields are
 * all optional, a move to a sprint, support-ticket ingestion, a paged task list and a sprint
 * summary.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Projects;

/// <summary>
/// Every parameter defaults to null, so a caller can set only the fields it names.
/// </summary>
public record UpdateProjectTaskRequest(
    string? Title = null,
    string? Description = null,
    ProjectTaskStatus? Status = null,
    ProjectTaskPriority? Priority = null,
    int? StoryPoints = null,
    string? SprintId = null,
    string? AssigneeId = null,
    string? AssigneeUsername = null,
    string? StartDate = null,
    string? EndDate = null,
    List<string>? Tags = null,
    string? ProjectId = null);

public record MoveTaskToSprintRequest(string SprintId);

/// <summary>
/// Priority falls back to Medium and SprintId to null when omitted.
/// </summary>
public record IngestSupportTicketRequest(
    string TicketId,
    string ProjectId,
    string? SprintId = null,
    ProjectTaskPriority Priority = ProjectTaskPriority.Medium);

/// <summary>
/// TotalCount is a separate value from the number of items in Tasks.
/// </summary>
public record ProjectTaskListResponse(
    List<ProjectTaskDto> Tasks,
    int TotalCount,
    string? NextPageToken);

/// <summary>
/// StartDate and EndDate are strings, while CreatedAt is a DateTimeOffset.
/// </summary>
public record SprintDto(
    string SprintId,
    string Name,
    string? Goal,
    SprintStatus Status,
    string StartDate,
    string EndDate,
    int TaskCount,
    int TotalStoryPoints,
    DateTimeOffset CreatedAt,
    string? ProjectId = null);
