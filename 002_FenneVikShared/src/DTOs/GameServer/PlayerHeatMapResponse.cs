namespace FenneVik.Shared.DTOs.GameServer;

/// <summary>
/// Response containing player position aggregation grid cells for heat map visualization.
/// </summary>
/// <param name="Cells">Aggregated density grid cells with player counts</param>
/// <param name="TotalPlayers">Total number of player positions represented</param>
/// <param name="Timestamp">Timestamp when the aggregation was generated</param>
public record PlayerHeatMapResponse(List<PlayerHeatMapCell> Cells, int TotalPlayers, DateTimeOffset Timestamp);
