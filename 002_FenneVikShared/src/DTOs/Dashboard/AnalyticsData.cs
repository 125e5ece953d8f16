/*
 * Records carry dashboard analytics for the From–To window as time series and per-key totals.
 */
namespace FenneVik.Shared.DTOs.Dashboard;

public record AnalyticsData(
    DateTimeOffset From,
    DateTimeOffset To,
    List<TimeSeriesPoint> PlayerActivity,
    List<TimeSeriesPoint> Revenue,
    List<TimeSeriesPoint> ServerLoad,
    Dictionary<string, int> PlayersByRegion,
    Dictionary<string, decimal> RevenueByProduct);

/// <summary>
/// One sample in a series: a timestamp and its double value.
/// </summary>
public record TimeSeriesPoint(DateTimeOffset Timestamp, double Value);
