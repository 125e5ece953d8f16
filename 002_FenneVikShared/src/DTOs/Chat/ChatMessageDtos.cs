/*
 * Immutable request and response records for editing, paging through, reacting to and searching
 * chat messages.
 */
using System.Collections.Generic;
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Chat;

public record EditMessageRequest(string Content);

public record MessageHistoryResponse(List<ChatMessageDto> Messages, string? NextPageToken);

public record ToggleReactionRequest(string Emoji);

public record SearchMessagesResponse(List<ChatMessageDto> Messages);
