/*
 * Immutable record holding the fields a client sends to create an organization.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

public record CreateOrgRequest(
    string Name,
    string Tag, 
    OrgType Type,
    OrgJoinMode JoinMode,
    string Description,
    string Color,
    OrgEmblem Emblem
);
