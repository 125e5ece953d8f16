/*
 * Flat record describing one flag on a message, who raised it and its resolution state.
 */
namespace FenneVik.Shared.DTOs.Chat;

/// <summary>
/// MessageTimestamp is a string rather than a DateTimeOffset; ResolvedById, Resolution and
/// ResolvedAt are nullable, but CreatedAt is not.
/// </summary>
public record MessageFlagDto(string FlagId, string ChannelId, string MessageTimestamp, string MessageContent, string MessageSenderId, string FlaggedById, string FlaggedByUsername, string Reason, bool Resolved, string? ResolvedById, string? Resolution, DateTimeOffset CreatedAt, DateTimeOffset? ResolvedAt);
