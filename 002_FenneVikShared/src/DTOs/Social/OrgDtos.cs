using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

/// <summary>List of pending organization invitations.</summary>
public record OrgInvitationListResponse(List<OrgInvitationDto> Invitations);

// ── Organization Audit ──────────────────────────────────────────────

/// <summary>A single organization audit log entry.</summary>
public record OrgAuditEntryDto(
    string EntryId,
    string ActorUsername,
    OrgAuditAction Action,
    string? TargetUsername,
    string? Details,
    DateTimeOffset Timestamp);

/// <summary>Organization audit log response.</summary>
public record OrgAuditLogResponse(List<OrgAuditEntryDto> Entries, string? NextPageToken);

// ── My Organization ────────────────────────────────────────────────

/// <summary>Current user's organization with membership and permissions.</summary>
public record MyOrgResponse(OrgDto Organization, OrgMemberDto MyMembership, OrgPermission MyPermissions);
