namespace FenneVik.Shared.DTOs.Trading;

/// <summary>
/// Summary statistics for an item's price.
/// </summary>
public record PriceSummaryDto(
    int CurrentAvgPrice,
    int LowestPrice,
    int HighestPrice,
    int TotalSold,
    int ActiveListings);
