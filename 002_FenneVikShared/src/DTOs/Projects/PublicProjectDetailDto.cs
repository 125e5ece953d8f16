/*
 * Records grouping a public project summary with lists of sprints, deliverables and team members.
 */
using System.Collections.Generic;

namespace FenneVik.Shared.DTOs.Projects;

public record PublicTeamMemberDto(string Username, string Role);

public record PublicProjectDetailDto(
    PublicProjectSummaryDto Project,
    List<PublicSprintDto> Sprints,
    List<PublicDeliverableDto> Deliverables,
    List<PublicTeamMemberDto> TeamMembers
);
