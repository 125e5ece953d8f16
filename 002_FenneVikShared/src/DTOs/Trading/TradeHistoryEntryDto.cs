using System;
using System.Collections.Generic;

namespace FenneVik.Shared.DTOs.Trading;

/// <summary>
/// Represents a single entry in a user's trade transaction log.
/// </summary>
public record TradeHistoryEntryDto(
    string Id,
    string TradeType,
    string CounterpartyUserId,
    string CounterpartyUsername,
    List<TradeOfferItemDto> ItemsGiven,
    List<TradeOfferItemDto> ItemsReceived,
    int GoldGiven,
    int GoldReceived,
    DateTimeOffset CompletedAt);
