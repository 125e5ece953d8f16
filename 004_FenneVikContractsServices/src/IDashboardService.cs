/*
 * Declares dashboard reads: an overview, analytics over a time range, daily stats, an analytics
 * summary, service health and a filterable, paged audit log.
 */
using FenneVik.Shared.DTOs.Dashboard;

namespace FenneVik.Contracts.Services;

public interface IDashboardService
{
    Task<DashboardOverview> GetOverviewAsync();
    Task<AnalyticsData> GetAnalyticsAsync(DateTimeOffset from, DateTimeOffset to);
    /// <summary>
    /// days defaults to 30.
    /// </summary>
    Task<DailyStatsListResponse> GetDailyStatsAsync(int days = 30);
    Task<AnalyticsSummaryDto> GetAnalyticsSummaryAsync();
    Task<HealthAggregationResponse> GetServiceHealthAsync();
    /// <summary>
    /// Every audit-log filter is optional and defaults to null, and paging defaults to page 1 with
    /// 20 entries.
    /// </summary>
    Task<AuditLogListResponse> GetAuditLogAsync(
        string? adminUserId = null,
        string? actionType = null,
        string? targetEntityType = null,
        DateTimeOffset? dateFrom = null,
        DateTimeOffset? dateTo = null,
        int page = 1,
        int pageSize = 20);
}
