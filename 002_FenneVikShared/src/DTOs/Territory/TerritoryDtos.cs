using System.Text.Json;
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Territory;

/// <summary>
/// Territory plot response DTO.
/// </summary>
public record TerritoryPlotDto(
    string ZoneId,
    string PlotId,
    int GridX,
    int GridY,
    int Width,
    int Height,
    PlotStatus Status,
    string? OwnerOrgId,
    string? OwnerOrgName,
    string? ClaimedByUserId,
    DateTimeOffset? ClaimedAt,
    DateTimeOffset? UpkeepDueAt,
    long UpkeepCost,
    bool IsUpkeepPaid,
    Dictionary<string, JsonElement> Metadata);

/// <summary>
/// List response DTO with totalCount.
/// Response shape: { "plots": [...], "zoneId": "...", "totalCount": N }
/// </summary>
public record TerritoryPlotListResponse(
    List<TerritoryPlotDto> Plots,
    string ZoneId,
    int TotalCount);

/// <summary>
/// Create territory plot request DTO.
/// </summary>
public record CreateTerritoryPlotRequest(
    string ZoneId,
    string PlotId,
    int GridX,
    int GridY,
    int Width,
    int Height,
    PlotStatus Status = PlotStatus.Available,
    long UpkeepCost = 0);
