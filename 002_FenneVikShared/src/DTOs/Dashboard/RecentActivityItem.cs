/*
 * Record describing one activity entry by its type string, description and timestamp.
 */
namespace FenneVik.Shared.DTOs.Dashboard;

public record RecentActivityItem(
    string Type,
    string Description,
    DateTimeOffset Timestamp
);
