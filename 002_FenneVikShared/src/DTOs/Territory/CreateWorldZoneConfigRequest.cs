/*
 * Request payload for creating a world zone configuration; Properties maps keys to raw JSON
 * values.
 */
using System.Text.Json;
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Territory;

/// <summary>
/// When optional arguments are omitted, they default to a wilderness zone with capacity 100 for
/// levels 1 to 60.
/// </summary>
public record CreateWorldZoneConfigRequest(
    string ZoneId,
    string Name,
    string Description,
    ZoneType ZoneType = ZoneType.Wilderness,
    int PlayerCapacity = 100,
    int MinLevel = 1,
    int MaxLevel = 60,
    bool IsPvpEnabled = false,
    bool IsBuildingEnabled = false,
    bool IsTerraformingEnabled = false,
    List<string>? ConnectedZoneIds = null,
    Dictionary<string, JsonElement>? Properties = null);
