/*
 * Immutable payloads for real-time chat: a message with its sender, type and send time, and a
 * typing notice.
 */
using System;
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Chat;

public record ChatHubMessage(
    string ChannelId,
    string SenderId,
    string SenderUsername,
    string Content,
    ChatMessageType Type,
    DateTimeOffset SentAt);

public record TypingIndicator(string ChannelId, string UserId, string Username);
