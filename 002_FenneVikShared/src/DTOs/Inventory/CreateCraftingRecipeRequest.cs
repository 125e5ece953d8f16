using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Inventory;

/// <summary>
/// Request to create a new crafting recipe.
/// </summary>
public record CreateCraftingRecipeRequest(
    /// <summary>Display name of the recipe (e.g. "Health Potion")</summary>
    string Name,

    /// <summary>Description of what the recipe produces</summary>
    string Description,

    /// <summary>Output item definition ID (e.g. "item-health-potion")</summary>
    string OutputItemDefinitionId,

    /// <summary>Quantity of the output item produced</summary>
    int OutputQuantity,

    /// <summary>Category (Alchemy, Weapon, Armor, etc.)</summary>
    RecipeCategory Category,

    /// <summary>Crafting station required</summary>
    CraftingStation Station,

    /// <summary>Time in seconds to complete one craft (production time), 0 for instant</summary>
    int CraftingTimeSeconds,

    /// <summary>List of material ingredients required</summary>
    List<CraftingIngredientDto> Ingredients,

    /// <summary>Rules for transferring properties from ingredients to output</summary>
    List<PropertyTransferRuleDto> PropertyTransferRules,

    /// <summary>Skill requirements: SkillId -> minimum level</summary>
    Dictionary<string, int> SkillRequirements,

    /// <summary>True to auto-learn when ingredients are in inventory, false for quest-only</summary>
    bool IsAutoLearned
);
