/*
 * Defines server and worker states, zone kinds and metric kinds, all numbered from zero in
 * declaration order.
 */
namespace FenneVik.Shared.Enums;

public enum GameServerStatus
{
    /// <summary>
    /// Offline is zero, the default for an unset server status.
    /// </summary>
    Offline,
    Starting,
    Online,
    Stopping,
    Maintenance,
    Error
}

public enum WorkerStatus
{
    Starting,
    Healthy,
    Degraded,
    Overloaded,
    Unresponsive,
    Shutdown
}

public enum ZoneType
{
    Wilderness,
    Town,
    City,
    Dungeon,
    Battleground,
    SafeZone,
    StartingArea,
    RaidZone
}

public enum MetricType
{
    TickRate,
    EntityCount,
    PlayerCount,
    MemoryUsage,
    CpuUsage,
    NetworkLatency
}
