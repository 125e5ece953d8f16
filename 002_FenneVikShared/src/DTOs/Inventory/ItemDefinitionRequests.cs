using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Inventory;

/// <summary>
/// Request DTO for creating a new item definition.
/// </summary>
public record CreateItemDefinitionRequest(
    string Name,
    string? Description,
    ItemType Type,
    ItemCategory Category,
    ItemRarity Rarity,
    string? ImageUrl,
    string? Model3dUrl,
    List<string>? GameplayTags,
    bool IsTradeable,
    bool IsStackable,
    int MaxStackSize,
    EquipmentSlot EquipmentSlot,
    Dictionary<string, double>? BaseProperties,
    Dictionary<string, string>? Metadata);

/// <summary>
/// Request DTO for updating an existing item definition.
/// </summary>
public record UpdateItemDefinitionRequest(
    string? Name,
    string? Description,
    ItemType? Type,
    ItemCategory? Category,
    ItemRarity? Rarity,
    string? ImageUrl,
    string? Model3dUrl,
    List<string>? GameplayTags,
    bool? IsTradeable,
    bool? IsStackable,
    int? MaxStackSize,
    EquipmentSlot? EquipmentSlot,
    Dictionary<string, double>? BaseProperties,
    Dictionary<string, string>? Metadata);
