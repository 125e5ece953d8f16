/*
 * Record holding a list of trade offers, a total count and a next-page token that defaults to
 * null.
 */
namespace FenneVik.Shared.DTOs.Trading;

public record TradeOfferListResponse(
    List<TradeOfferDto> Trades,
    int TotalCount,
    string? NextPageToken = null);
