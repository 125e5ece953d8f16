/*
 * Declares a real-time chat connection. Its methods connect, join or leave channels and send
 * messages or typing signals, and its events report incoming messages, typing, users joining or
 * leaving channels, and connection state.
 */
using FenneVik.Shared.DTOs.Chat;

namespace FenneVik.Contracts.Services;

public interface IChatHubService
{
    Task ConnectAsync();
    Task DisconnectAsync();
    Task SendMessageAsync(string channelId, string content);
    Task JoinChannelAsync(string channelId);
    Task LeaveChannelAsync(string channelId);
    Task SendTypingIndicatorAsync(string channelId);

    event Action<ChatHubMessage>? OnMessageReceived;
    event Action<TypingIndicator>? OnTypingReceived;
    event Action<string>? OnUserJoinedChannel;
    event Action<string>? OnUserLeftChannel;
    event Action? OnConnected;
    event Action? OnDisconnected;
    /// <summary>
    /// OnReconnecting passes an Exception that may be null.
    /// </summary>
    event Action<Exception?>? OnReconnecting;
}
