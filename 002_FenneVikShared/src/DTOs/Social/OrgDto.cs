using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

/// <summary>Organisation response DTO.</summary>
/// <param name="OrgId">Organisation identifier.</param>
/// <param name="Name">Display name.</param>
/// <param name="Tag">Short tag.</param>
/// <param name="Type">Org category.</param>
/// <param name="JoinMode">How new members are accepted.</param>
/// <param name="Description">Description.</param>
/// <param name="Color">Colour code.</param>
/// <param name="Emblem">Emblem.</param>
/// <param name="LeaderUserId">User ID of the leader.</param>
/// <param name="LeaderUsername">Leader's display name.</param>
/// <param name="MemberCount">Total current member count.</param>
/// <param name="MaxMembers">Maximum allowed members.</param>
/// <param name="Ranks">Rank ladder.</param>
/// <param name="ApplicationQuestions">Questions shown to applicants.</param>
/// <param name="CreatedAt">Creation timestamp.</param>
public record OrgDto(
    string OrgId,
    string Name,
    string Tag,
    OrgType Type,
    OrgJoinMode JoinMode,
    string Description,
    string Color,
    OrgEmblem Emblem,
    string LeaderUserId,
    string LeaderUsername,
    int MemberCount,
    int MaxMembers,
    List<OrgRankDto> Ranks,
    List<string> ApplicationQuestions,
    DateTimeOffset CreatedAt);
