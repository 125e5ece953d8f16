using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

/// <summary>
/// A presence indicator entry.
/// </summary>
public record PresenceDto(
    string UserId,
    string Username,
    PresenceStatus Status,
    DateTimeOffset LastSeen);

/// <summary>
/// Request to update own presence status.
/// </summary>
public record UpdatePresenceRequest(PresenceStatus Status);
