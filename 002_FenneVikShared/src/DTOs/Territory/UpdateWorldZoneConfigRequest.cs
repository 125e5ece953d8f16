/*
 * Request payload for updating a world zone configuration; every field is nullable, unlike the
 * defaults in the create request.
 */
using System.Text.Json;
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Territory;

public record UpdateWorldZoneConfigRequest(
    string? Name,
    string? Description,
    ZoneType? ZoneType,
    int? PlayerCapacity,
    int? MinLevel,
    int? MaxLevel,
    bool? IsPvpEnabled,
    bool? IsBuildingEnabled,
    bool? IsTerraformingEnabled,
    List<string>? ConnectedZoneIds,
    Dictionary<string, JsonElement>? Properties);
