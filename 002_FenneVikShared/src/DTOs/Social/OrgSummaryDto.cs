/*
 * Compact organization view with its identity, appearance, join mode, leader name and member count
 * against a maximum.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

public record OrgSummaryDto(
    string OrgId,
    string Name,
    string Tag,
    OrgType Type,
    OrgJoinMode JoinMode,
    string Color,
    OrgEmblem Emblem,
    string LeaderUsername,
    int MemberCount,
    int MaxMembers
);
