/*
 * Record for one service's health check, where Details is optional and defaults to null.
 */
namespace FenneVik.Shared.DTOs.Dashboard;

public record ServiceHealthDto(
    string ServiceName,
    string Url,
    string Status,
    long ResponseTimeMs,
    DateTimeOffset LastChecked,
    string? Details = null
);
