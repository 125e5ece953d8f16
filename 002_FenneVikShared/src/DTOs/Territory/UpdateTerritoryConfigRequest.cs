/*
 * Carries requested territory configuration values; every setting is nullable, so a request may
 * supply any subset of them.
 */
namespace FenneVik.Shared.DTOs.Territory;

public record UpdateTerritoryConfigRequest(
    int? GridWidth,
    int? GridHeight,
    int? DefaultPlotWidth,
    int? DefaultPlotHeight,
    long? DefaultUpkeepCost,
    int? UpkeepIntervalHours,
    int? MaxPlotsPerOrg,
    bool? AllowContesting,
    int? ContestDurationHours
);
