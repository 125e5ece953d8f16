using FenneVik.Shared.DTOs.Inventory;

namespace FenneVik.Contracts.Services;

/// <summary>
/// Hub connection for receiving real-time inventory change notifications.
/// </summary>
public interface IInventoryHubService
{
    /// <summary>
    /// Fires once for each change notification pushed over the hub.
    /// </summary>
    event Action<InventoryChangeNotification>? OnInventoryChanged;
    event Action? OnConnected;
    event Action? OnDisconnected;
    /// <summary>
    /// The exception may be null when reconnecting starts without an error.
    /// </summary>
    event Action<Exception?>? OnReconnecting;

    Task ConnectAsync();
    Task DisconnectAsync();
    bool IsConnected { get; }
}
