/*
 * Immutable positional record carrying one item definition's display, classification, stacking,
 * equipment and numeric property data.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Inventory;
/// <summary>
/// Record equality compares the List and Dictionary members by reference, so copies with equal
/// contents in separate collections are unequal.
/// </summary>
public record ItemDefinitionDto(
    string Id,
    string Name,
    string Description,
    ItemType Type,
    ItemCategory Category,
    ItemRarity Rarity,
    string ImageUrl,
    string Model3dUrl,
    List<string> GameplayTags,
    bool IsTradeable,
    bool IsStackable,
    int MaxStackSize,
    EquipmentSlot EquipmentSlot,
    Dictionary<string, double> BaseProperties,
    Dictionary<string, string> Metadata,
    DateTimeOffset CreatedAt
);
