using System.Collections.Generic;

namespace FenneVik.Shared.DTOs.Trading;

/// <summary>
/// Response from the admin trades listing endpoint.
/// </summary>
public record AdminTradeListResponse(List<TradeOfferDto> Trades, int TotalCount);
