/*
 * Carries edited organization info; unlike in CreateOrgRequest, Emblem and JoinMode are nullable
 * here.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

public record UpdateOrgInfoRequest(
    string Name,
    string Tag,
    string Description,
    string Color,
    OrgEmblem? Emblem,
    OrgJoinMode? JoinMode
);
