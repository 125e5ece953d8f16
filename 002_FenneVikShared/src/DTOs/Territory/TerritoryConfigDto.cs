/*
 * Immutable record holding one zone's territory settings: grid size, plot defaults, upkeep, plot
 * limits and contest rules.
 */
namespace FenneVik.Shared.DTOs.Territory;

public record TerritoryConfigDto(
    string ZoneId,
    int GridWidth,
    int GridHeight,
    int DefaultPlotWidth,
    int DefaultPlotHeight,
    long DefaultUpkeepCost,
    int UpkeepIntervalHours,
    int MaxPlotsPerOrg,
    bool AllowContesting,
    int ContestDurationHours,
    DateTimeOffset UpdatedAt);
