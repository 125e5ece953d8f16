/*
 * Positional records carry a game server's identity, network endpoint, player counts, status and
 * metrics, with a nullable last heartbeat.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.GameServer;

public record GameServerDto(
    string ServerId,
    string Name,
    string Region,
    string Map,
    string GameMode,
    GameServerStatus Status,
    int CurrentPlayers,
    int MaxPlayers,
    string IpAddress,
    int Port,
    GameServerMetrics Metrics,
    DateTimeOffset CreatedAt,
    DateTimeOffset? LastHeartbeat);

/// <summary>
/// Held by each GameServerDto; as a record it compares by value, field by field.
/// </summary>
public record GameServerMetrics(
    double CpuUsagePercent,
    double MemoryUsageMb,
    double NetworkInMbps,
    double NetworkOutMbps,
    int TickRate,
    double AverageLatencyMs);
