using FenneVik.Shared.Enums;
using System.Text.Json;

namespace FenneVik.Shared.DTOs.Territory;

/// <summary>Generic WorldZoneConfig DTO</summary>
public record WorldZoneConfigDto(
    string ZoneId,
    string Name,
    string Description,
    ZoneType ZoneType,
    int PlayerCapacity,
    int MinLevel,
    int MaxLevel,
    bool IsPvpEnabled,
    bool IsBuildingEnabled,
    bool IsTerraformingEnabled,
    List<string> ConnectedZoneIds,
    Dictionary<string, JsonElement> Properties,
    DateTimeOffset UpdatedAt
);
