using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Inventory;

/// <summary>
/// Create a new harvest node template.
/// </summary>
public record CreateHarvestNodeRequest(
    string Name,
    string? Description,
    HarvestNodeType NodeType,
    List<string>? GameplayTags,
    List<HarvestLootEntryDto>? LootTable,
    string? ToolRequired,
    Dictionary<string, int>? SkillRequirements,
    int RespawnTimeSeconds,
    int HarvestTimeSeconds);

/// <summary>
/// Update an existing harvest node template.
/// </summary>
public record UpdateHarvestNodeRequest(
    string? Name,
    string? Description,
    HarvestNodeType? NodeType,
    List<string>? GameplayTags,
    List<HarvestLootEntryDto>? LootTable,
    string? ToolRequired,
    Dictionary<string, int>? SkillRequirements,
    int? RespawnTimeSeconds,
    int? HarvestTimeSeconds);

/// <summary>
/// Response containing a harvest node list.
/// </summary>
public record HarvestNodeListResponse(
    List<HarvestNodeDefinitionDto> Nodes,
    int TotalCount);

/// <summary>
/// Result of a harvest action — the items the player received.
/// </summary>
public record HarvestResultResponse(
    List<UserInventoryItemDto> HarvestedItems);
