/*
 * Declares a real-time dashboard connection with an IsConnected flag and events for metric values,
 * activity entries, player counts and connection changes.
 */
namespace FenneVik.Contracts.Services;

public interface IDashboardHubService
{
    Task ConnectAsync();
    Task DisconnectAsync();
    bool IsConnected { get; }

    /// <summary>
    /// A metric update pairs a string with a double value.
    /// </summary>
    event Action<string, double>? OnMetricUpdate;
    event Action<string, string>? OnActivity;
    event Action<int>? OnPlayerCountUpdate;
    event Action? OnConnected;
    event Action? OnDisconnected;
    event Action<Exception?>? OnReconnecting;
}
