/*
 * Records that carry dev team member data: a member view, a request to add a member, and a request
 * to change one.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Projects;

public record DevTeamMemberDto(
    string UserId,
    string Username,
    DevTeamRole Role,
    bool IsActive,
    DateTimeOffset JoinedAt
);

public record AddTeamMemberRequest(
    string UserId,
    string Username,
    DevTeamRole Role
);

/// <summary>
/// Both fields default to null, so a caller can send either one alone.
/// </summary>
public record UpdateTeamMemberRequest(
    DevTeamRole? Role = null,
    bool? IsActive = null
);
