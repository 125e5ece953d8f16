using System.Collections.Generic;

namespace FenneVik.Shared.DTOs.Trading;

/// <summary>
/// Response from the trade history endpoint, containing paginated history entries.
/// </summary>
public record TradeHistoryResponse(
    List<TradeHistoryEntryDto> History,
    int TotalCount,
    string? NextPageToken);
