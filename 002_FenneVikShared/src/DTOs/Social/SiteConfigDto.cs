using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

/// <summary>
/// Response for site configuration queries.
/// </summary>
public record SiteConfigResponse(
    bool MaintenanceMode,
    string MaintenanceMessage,
    string LastChangedAt,
    string LastChangedBy);

/// <summary>
/// Request to enable or disable maintenance mode.
/// </summary>
public record UpdateMaintenanceModeRequest(
    bool Enabled,
    string? Message);
