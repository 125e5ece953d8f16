/*
 * Carries dashboard analytics in one immutable positional record: all-time totals, seven-day and
 * thirty-day figures, and daily averages.
 */
namespace FenneVik.Shared.DTOs.Dashboard;

/// <summary>
/// Callers must pass all thirty-one values in declared order, and many adjacent ones are int, so
/// named arguments help. Revenue and volume are decimal but the averages are double, which needs an
/// explicit conversion when mixing them.
/// </summary>
public record AnalyticsSummaryDto(
    int TotalUsers,
    decimal TotalRevenue,
    int TotalOrders,
    int TotalTrades,
    decimal MarketplaceVolume,
    int PeakPlayers,
    int ItemsCrafted,
    int NodesHarvested,
    int TotalMarketplaceSales,
    int TotalActiveUsers,
    int TotalServerHours,
    int Users7d,
    decimal Revenue7d,
    int Orders7d,
    int Trades7d,
    decimal MarketplaceVolume7d,
    int PeakPlayers7d,
    int ItemsCrafted7d,
    int NodesHarvested7d,
    int Users30d,
    decimal Revenue30d,
    int Orders30d,
    int Trades30d,
    decimal MarketplaceVolume30d,
    int PeakPlayers30d,
    int ItemsCrafted30d,
    int NodesHarvested30d,
    double AvgDailyUsers,
    double AvgDailyRevenue,
    double AvgDailyOrders,
    double AvgDailyPlayers
);
