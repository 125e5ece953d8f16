using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Inventory;

/// <summary>A single harvest drop from a node, with configurable overrides.</summary>
public record HarvestLootEntryDto(
    string ItemDefinitionId,
    string DisplayName,           // display override
    int MinQuantity,              // quantity override
    int MaxQuantity,
    double DropWeight,            // relative weight; higher = more likely
    Dictionary<string, double> PropertyOverrides // e.g. { "max_durability": 30 }
);

/// <summary>A harvest node that entities can interact with to gather resources.</summary>
public record HarvestNodeDefinitionDto(
    string NodeId,
    string Name,
    string Description,
    HarvestNodeType NodeType,
    List<string> GameplayTags,
    List<HarvestLootEntryDto> LootTable,
    string? ToolRequired,            // null = bare hands ok
    Dictionary<string, int> SkillRequirements,
    int RespawnTimeSeconds,          // 0 = no respawn
    int HarvestTimeSeconds,
    DateTimeOffset CreatedAt
);

/// <summary>A single ingredient entry in a craft recipe, as resolved for the caller's inventory.</summary>
public record CraftIngredientSelection(
    int IngredientIndex,     // position in recipe.Ingredients
    string? InventoryItemKey // null for fixed (non-substitutable), caller's inventory entry key for substitutable
);

/// <summary>Detail about a single consumed ingredient for the craft response.</summary>
public record ConsumedIngredientInfo(
    string ItemDefinitionId,
    string ItemName,
    int QuantityConsumed
);

/// <summary>Response from a successful craft operation.</summary>
public record CraftItemResponse(
    UserInventoryItemDto CraftedItem,
    List<ConsumedIngredientInfo> ConsumedIngredients
);
