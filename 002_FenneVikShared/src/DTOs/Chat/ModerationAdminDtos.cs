/*
 * Defines immutable record types for chat moderation administration: paged channel statistics,
 * paged moderation history, and a request to moderate a user.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Chat;

public record AdminChannelStatsDto(
    string ChannelId,
    string Name,
    ChatChannelType Type,
    int MemberCount,
    int ActiveBans,
    int ActiveMutes,
    int PendingReports,
    DateTimeOffset CreatedAt);

/// <summary>
/// TotalCount defaults to 0 and NextPageToken to null when the caller omits them.
/// </summary>
public record AdminChannelStatsResponse(
    List<AdminChannelStatsDto> Channels,
    int TotalCount = 0,
    string? NextPageToken = null);

public record ModerationEntryDto(
    string UserId,
    string Username,
    ModerationAction Action,
    string? Reason,
    string ModeratorId,
    string? ModeratorUsername,
    DateTimeOffset CreatedAt,
    DateTimeOffset? ExpiresAt,
    ModerationStatus Status);

/// <summary>
/// NextPageToken has no default, so callers must pass it, even as null.
/// </summary>
public record ModerationHistoryResponse(
    List<ModerationEntryDto> Entries, string? NextPageToken);

/// <summary>
/// Reason and DurationMinutes are optional and default to null.
/// </summary>
public record ModerateUserRequest(
    string UserId,
    ModerationAction Action,
    string? Reason = null,
    int? DurationMinutes = null);
