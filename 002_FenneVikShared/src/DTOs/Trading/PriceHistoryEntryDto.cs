using System;

namespace FenneVik.Shared.DTOs.Trading;

/// <summary>
/// Represents a single price history entry for an item.
/// </summary>
public record PriceHistoryEntryDto(
    string ItemDefinitionId,
    int PriceGold,
    int Quantity,
    string EventType,
    DateTimeOffset Timestamp);
