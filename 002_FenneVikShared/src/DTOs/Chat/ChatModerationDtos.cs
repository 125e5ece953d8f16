/*
 * Immutable records for chat moderation: the request records name a target user with an optional
 * reason and duration in minutes, and the ban and mute records describe one restriction in one
 * channel.
 */
namespace FenneVik.Shared.DTOs.Chat;

public record ChatBanDto(
    string ChannelId,
    string UserId,
    string BannedBy,
    DateTimeOffset BannedAt,
    string? Reason,
    DateTimeOffset? ExpiresAt);

public record BanUserRequest(
    string UserId,
    string? Reason = null,
    int? DurationMinutes = null);

/// <summary>
/// Carries only the user id, with no channel field.
/// </summary>
public record UnbanUserRequest(string UserId);

public record ChatMuteDto(
    string ChannelId,
    string UserId,
    string MutedBy,
    DateTimeOffset MutedAt,
    string? Reason,
    DateTimeOffset? ExpiresAt);

public record MuteUserRequest(
    string UserId,
    string? Reason = null,
    int? DurationMinutes = null);

public record UnmuteUserRequest(string UserId);
