/*
 * Immutable records for project-board data: a response wrapping project definitions, a full task
 * view with sprint, assignee, reporter and source links, and a create request where only title,
 * description and project id are required.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Projects;

/// <summary>
/// Wraps the projects in one named list.
/// </summary>
public record ProjectListResponse(List<ProjectDefinitionDto> Projects);

// Individual Project Tasks (the things inside a project board)
public record ProjectTaskDto(
    string TaskId,
    string Title,
    string Description,
    ProjectTaskStatus Status,
    ProjectTaskPriority Priority,
    int StoryPoints,
    string? SprintId,
    string? SprintName,
    string? AssigneeId,
    string? AssigneeUsername,
    string? ReporterId,
    string? ReporterUsername,
    TaskSourceType Source,
    string? SourceTicketId,
    string? StartDate,
    string? EndDate,
    List<string> Tags,
    int AttachmentCount,
    int CommentCount,
    DateTimeOffset CreatedAt,
    DateTimeOffset UpdatedAt,
    string? ProjectId = null
);

/// <summary>
/// Omitted fields take their defaults: Medium priority, zero story points, and null elsewhere; Tags
/// is null rather than an empty list when left out.
/// </summary>
public record CreateProjectTaskRequest(
    string Title,
    string Description,
    string ProjectId,
    ProjectTaskPriority Priority = ProjectTaskPriority.Medium,
    int StoryPoints = 0,
    string? SprintId = null,
    string? AssigneeId = null,
    string? AssigneeUsername = null,
    string? StartDate = null,
    string? EndDate = null,
    List<string>? Tags = null
);
