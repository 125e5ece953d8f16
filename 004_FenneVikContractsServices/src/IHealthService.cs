/*
 * Declares one awaited call returning a HealthAggregationResponse from the dashboard DTOs.
 */
using FenneVik.Shared.DTOs.Dashboard;

namespace FenneVik.Contracts.Services;

public interface IHealthService
{
    Task<HealthAggregationResponse> GetServiceHealthAsync();
}
