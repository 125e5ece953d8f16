/*
 * Sprint request and response records; dates travel as strings, and update fields are nullable and
 * default to null.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Projects;

public record CreateSprintRequest(string Name, string Goal, string StartDate, string EndDate, string ProjectId);

public record UpdateSprintRequest(string? Name = null, string? Goal = null, SprintStatus? Status = null,
    string? StartDate = null, string? EndDate = null);

/// <summary>
/// DurationDays can be left out, since it defaults to null.
/// </summary>
public record AutoCreateSprintsRequest(string AfterSprintId, int Count, int? DurationDays = null);

public record SprintListResponse(List<SprintDto> Sprints);
