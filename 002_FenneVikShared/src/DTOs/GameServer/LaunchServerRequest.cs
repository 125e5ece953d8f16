/*
 * Nullable context lets the optional Configuration dictionary default to null when callers omit
 * it.
 */
#nullable enable
namespace FenneVik.Shared.DTOs.GameServer;

public record LaunchServerRequest(
    string Name,
    string Region,
    string Map,
    string GameMode,
    int MaxPlayers,
    Dictionary<string, string>? Configuration = null);
