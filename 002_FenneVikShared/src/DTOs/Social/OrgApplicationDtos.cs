using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

/// <summary>Read view of a single org application returned to clients.</summary>
public record OrgApplicationDto(
    string ApplicationId,
    string OrgId,
    string OrgName,
    string UserId,
    string Username,
    OrgApplicationStatus Status,
    List<string> Answers,
    string? ReviewedByUsername,
    string? ReviewNote,
    DateTimeOffset CreatedAt,
    DateTimeOffset? ResolvedAt);

/// <summary>Payload sent when a user applies to join an org.</summary>
public record SubmitApplicationRequest(
    string OrgId,
    List<string> Answers);

/// <summary>Payload sent by a moderator to approve or reject an application.</summary>
public record ReviewApplicationRequest(
    bool Approve,
    string? ReviewNote);

/// <summary>Wrapper for a list of org applications.</summary>
public record OrgApplicationListResponse(List<OrgApplicationDto> Applications);
