namespace FenneVik.Shared.DTOs.GameServer;

/// <summary>
/// Represents a player's connection information including player ID, username, connected server, latency, and connection time.
/// </summary>
/// <param name="PlayerId">The unique identifier of the player.</param>
/// <param name="AccountId">The unique identifier of the account associated with the player.</param>
/// <param name="Username">The username of the player.</param>
/// <param name="ServerId">The unique identifier of the server the player is connected to.</param>
/// <param name="ConnectedAt">The timestamp when the player connected.</param>
/// <param name="AverageLatencyMs">The average latency in milliseconds.</param>
public record PlayerConnectionDto(
    string PlayerId,
    Guid AccountId,
    string Username,
    string ServerId,
    DateTimeOffset ConnectedAt,
    double AverageLatencyMs
);
