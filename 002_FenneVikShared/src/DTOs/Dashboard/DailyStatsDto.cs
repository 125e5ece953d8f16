namespace FenneVik.Shared.DTOs.Dashboard;

/// <summary>
/// Represents daily aggregated statistics for trend analysis.
/// </summary>
public record DailyStatsDto(
    DateOnly Date,
    int NewUsers,
    int ActiveUsers,
    int TotalOrders,
    decimal TotalRevenue,
    int PeakConcurrentPlayers,
    int TotalServerHours,
    int ItemsCrafted,
    int NodesHarvested,
    int TotalTrades,
    int MarketplaceSales,
    decimal MarketplaceVolume
);

/// <summary>
/// Response containing daily statistics for a date range.
/// </summary>
public record DailyStatsListResponse(
    List<DailyStatsDto> Days,
    int TotalDays
);
