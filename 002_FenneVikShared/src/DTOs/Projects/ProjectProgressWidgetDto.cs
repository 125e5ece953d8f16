/*
 * Record giving a project's phase, overall and current-sprint completion percentages, and recent
 * milestone names.
 */
using System.Collections.Generic;

namespace FenneVik.Shared.DTOs.Projects;

public record ProjectProgressWidgetDto(
    string ProjectName,
    string Phase,
    int CompletionPercent,
    string CurrentSprintName,
    int CurrentSprintCompletionPercent,
    List<string> RecentMilestones
);
