using System.Collections.Generic;

namespace FenneVik.Shared.DTOs.Trading;

/// <summary>
/// Response from the price history endpoint, including item metadata, history entries, and a summary.
/// </summary>
public record PriceHistoryResponse(
    string ItemDefinitionId,
    string ItemName,
    List<PriceHistoryEntryDto> History,
    PriceSummaryDto Summary);
