/*
 * Immutable records describe a snapshot of the game-server mesh: worker metrics, zone aggregates,
 * overall totals and heat-map cells, tied together by ZoneTag strings.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.GameServer;

/// <summary>
/// Each worker reports its current counts alongside its capacity limits.
/// </summary>
public record MeshWorkerDto(
    string WorkerId,
    string ServerId,
    WorkerStatus Status,
    string ZoneTag,
    int EntityCount,
    int PlayerCount,
    int MaxEntities,
    int MaxPlayers,
    double TickRate,
    double CpuPercent,
    double MemoryMb,
    double AverageLatencyMs,
    DateTimeOffset LastHeartbeat,
    DateTimeOffset StartedAt
);

public record MeshZoneDto(
    string ZoneTag,
    int WorkerCount,
    int TotalPlayers,
    int TotalEntities,
    double AverageTickRate,
    double LoadPercent
);

/// <summary>
/// Totals are stored fields; nothing here derives them from the lists.
/// </summary>
public record MeshTopologyResponse(
    List<MeshWorkerDto> Workers,
    List<MeshZoneDto> Zones,
    int TotalPlayers,
    int TotalEntities,
    int TotalWorkers,
    DateTimeOffset Timestamp
);

/// <summary>
/// One grid cell within a zone, addressed by GridX and GridY.
/// </summary>
public record PlayerHeatMapCell(
    string ZoneTag,
    int GridX,
    int GridY,
    int PlayerCount,
    double LoadPercent
);
