/*
 * Immutable records: two requests that set a sprint's or task's public flag with optional
 * public-facing text, and three read-only shapes describing a project, sprint or deliverable.
 */
namespace FenneVik.Shared.DTOs.Projects;

/// <summary>
/// The optional values default to null, so a caller may send only IsPublic.
/// </summary>
public record UpdateSprintVisibilityRequest(bool IsPublic, string? PublicName = null, string? PublicGoal = null);
public record UpdateTaskVisibilityRequest(bool IsPublic, string? PublicTitle = null, string? PublicCategory = null);

public record PublicProjectSummaryDto(
    string ProjectId, string Name, string Description, string Slug,
    string ImageUrl, string Phase, int CompletionPercent, string LinkedCmsPageId,
    int PublicSprintCount, int PublicDeliverableCount, DateTimeOffset UpdatedAt
);

/// <summary>
/// StartDate and EndDate are nullable strings, not date types.
/// </summary>
public record PublicSprintDto(
    string SprintId, string Name, string Goal, string Status,
    string? StartDate, string? EndDate, int DeliverableCount,
    int CompletedDeliverableCount, string ProjectId
);

public record PublicDeliverableDto(
    string DeliverableId, string Title, string Category, string Status, string ProjectId
);
