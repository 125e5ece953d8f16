using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Inventory;

/// <summary>
/// DTO representing a user's inventory item instance.
/// </summary>
/// <param name="Id">Inventory item identifier.</param>
/// <param name="UserId">Owner user identifier.</param>
/// <param name="ItemDefinitionId">Item definition identifier.</param>
/// <param name="ItemName">Display name.</param>
/// <param name="ItemType">Item type.</param>
/// <param name="ItemCategory">Item category.</param>
/// <param name="ItemRarity">Rarity.</param>
/// <param name="ImageUrl">Image URL.</param>
/// <param name="Quantity">Quantity held.</param>
/// <param name="Source">Acquisition source.</param>
/// <param name="IsLocked">Whether locked.</param>
/// <param name="IsTradeable">Whether tradeable.</param>
/// <param name="InstanceProperties">Per-instance property overrides.</param>
/// <param name="GameplayTags">Gameplay tags.</param>
/// <param name="CraftedBy">Crafter user ID.</param>
/// <param name="CraftedAt">Crafted timestamp.</param>
/// <param name="MaterialOrigin">Material origin.</param>
/// <param name="Durability">Current durability.</param>
/// <param name="MaxDurability">Max durability.</param>
/// <param name="AcquiredAt">Acquisition timestamp.</param>
/// <param name="Model3dUrl">3D model URL (optional).</param>
public record UserInventoryItemDto(
    string Id,
    string UserId,
    string ItemDefinitionId,
    string ItemName,
    ItemType ItemType,
    ItemCategory ItemCategory,
    ItemRarity ItemRarity,
    string ImageUrl,
    int Quantity,
    string Source,
    bool IsLocked,
    bool IsTradeable,
    Dictionary<string, double> InstanceProperties,
    List<string> GameplayTags,
    string? CraftedBy,
    DateTimeOffset? CraftedAt,
    string? MaterialOrigin,
    int? Durability,
    int? MaxDurability,
    DateTimeOffset AcquiredAt,
    string? Model3dUrl = null);
