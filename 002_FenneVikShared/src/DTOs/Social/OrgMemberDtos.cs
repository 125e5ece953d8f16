using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

/// <summary>
/// Member entry in the roster.
/// </summary>
public record OrgMemberDto(
    string UserId,
    string Username,
    int RankLevel,
    string RankName,
    OrgRankTier RankTier,
    string? PublicNote,
    string? OfficerNote,
    DateTimeOffset JoinedAt,
    DateTimeOffset LastActiveAt);

/// <summary>
/// Full member list response for org page.
/// </summary>
public record OrgMemberListResponse(
    List<OrgMemberDto> Members,
    int TotalCount);

/// <summary>
/// Request body for updating a member's note.
/// </summary>
public record UpdateMemberNoteRequest(
    string? PublicNote,
    string? OfficerNote);

/// <summary>
/// Request body for promoting or demoting a member.
/// </summary>
public record PromoteDemoteMemberRequest(
    int NewRankLevel);

/// <summary>
/// Request body for owner transferring leadership to another member.
/// </summary>
public record TransferLeadershipRequest(
    string NewLeaderUserId);
