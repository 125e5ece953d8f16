/*
 * Defines item categories, rarities and types; types use explicit numbers grouped in tens.
 */
namespace FenneVik.Shared.Enums;

public enum ItemCategory
{
    Material,
    Equipment,
    Placeable,
    Consumable,
    Meta
}

public enum ItemRarity
{
    Common,
    Uncommon,
    Rare,
    Epic,
    Legendary
}

public enum ItemType
{
    /// <summary>
    /// Values are explicit, so inserting members leaves existing numbers unchanged; e.g. Weapon
    /// stays 10.
    /// </summary>
    RawMaterial = 0,
    RefinedMaterial = 1,
    Component = 2,
    Weapon = 10,
    Armor = 11,
    Tool = 12,
    Accessory = 13,
    Furniture = 20,
    BuildingMaterial = 21,
    Decoration = 22,
    Consumable = 30,
    Currency = 31,
    Blueprint = 32,
    Container = 33,
    Cosmetic = 40,
    Achievement = 41,
    QuestItem = 42,
    License = 43
}
