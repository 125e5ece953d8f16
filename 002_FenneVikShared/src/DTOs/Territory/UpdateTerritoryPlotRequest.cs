/*
 * Record for changing a plot's status, owner, upkeep, metadata, or grid position and size.
 */
using FenneVik.Shared.Enums;
using System.Text.Json;

namespace FenneVik.Shared.DTOs.Territory;

public record UpdateTerritoryPlotRequest(
    PlotStatus? Status,
    string? OwnerOrgId,
    string? OwnerOrgName,
    string? ClaimedByUserId,
    long? UpkeepCost,
    bool? IsUpkeepPaid,
    Dictionary<string, JsonElement>? Metadata,
    // Grid repositioning
    int? GridX = null,
    int? GridY = null,
    int? Width = null,
    int? Height = null);
