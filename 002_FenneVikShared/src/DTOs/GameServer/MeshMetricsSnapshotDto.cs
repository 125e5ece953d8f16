namespace FenneVik.Shared.DTOs.GameServer;

/// <summary>
/// Fleet-wide aggregate snapshot of MMO mesh metrics.
/// </summary>
public record MeshMetricsSnapshotDto(
    DateTimeOffset Timestamp,
    int TotalPlayers,
    int TotalEntities,
    int TotalWorkers,
    int HealthyWorkers,
    int DegradedWorkers,
    double AverageTickRate,
    double AverageCpuPercent,
    double AverageMemoryMb,
    double AverageLatencyMs);
