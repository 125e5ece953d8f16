/*
 * Immutable record carrying player and server counts, today's revenue and orders, and recent
 * activity.
 */
namespace FenneVik.Shared.DTOs.Dashboard;

public record DashboardOverview(
    int TotalPlayers,
    int ActivePlayers,
    int OnlineServers,
    decimal TodayRevenue,
    int TodayOrders,
    List<RecentActivityItem> RecentActivity
);
