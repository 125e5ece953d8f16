/*
 * Describes one organization rank by its level, display name, tier and permission value.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

public record OrgRankDto(
    int Level,
    string Name,
    OrgRankTier Tier,
    OrgPermission Permissions
);
