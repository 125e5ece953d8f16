using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

/// <summary>Read view of a single org invitation returned to clients.</summary>
public record OrgInvitationDto(
    string InvitationId,
    string OrgId,
    string OrgName,
    string OrgTag,
    string TargetUserId,
    string TargetUsername,
    string InvitedByUsername,
    OrgInvitationStatus Status,
    DateTimeOffset CreatedAt);

/// <summary>Payload sent by a user to invite someone to an org.</summary>
public record SendInvitationRequest(string TargetUserId);
