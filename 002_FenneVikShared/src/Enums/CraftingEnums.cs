/*
 * Defines recipe categories and crafting stations, numbered in declaration order.
 */
namespace FenneVik.Shared.Enums;

public enum RecipeCategory
{
    Refining,
    Crafting,
    Assembly,
    Cooking,
    Alchemy,
    Enchanting,
    Building,
    Jewelry
}

public enum CraftingStation
{
    /// <summary>
    /// Zero, the default for an unset station.
    /// </summary>
    None,
    Workbench,
    Forge,
    Smelter,
    Sawmill,
    Loom,
    AlchemyTable,
    Kiln,
    Anvil,
    CookingStation,
    Tannery,
    Enchanter,
    Jeweler,
    Assembler,
    Carpentry
}
