/*
 * Record holding separate lists of project summaries, sprints and deliverables.
 */
using System.Collections.Generic;

namespace FenneVik.Shared.DTOs.Projects;

public record PublicRoadmapDto(
    List<PublicProjectSummaryDto> Projects,
    List<PublicSprintDto> AllSprints,
    List<PublicDeliverableDto> AllDeliverables
);
