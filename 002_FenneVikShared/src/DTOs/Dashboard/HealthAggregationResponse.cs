/*
 * Record pairing per-service health entries with one overall status string and a timestamp.
 */
namespace FenneVik.Shared.DTOs.Dashboard;

public record HealthAggregationResponse(
    List<ServiceHealthDto> Services,
    string OverallStatus,
    DateTimeOffset Timestamp
);
