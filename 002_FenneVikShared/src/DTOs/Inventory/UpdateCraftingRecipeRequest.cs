using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Inventory;

/// <summary>
/// Request to update an existing crafting recipe. All fields are optional.
/// </summary>
public record UpdateCraftingRecipeRequest(
    /// <summary>Display name of the recipe</summary>
    string? Name = null,

    /// <summary>Description of what the recipe produces</summary>
    string? Description = null,

    /// <summary>Output item definition ID</summary>
    string? OutputItemDefinitionId = null,

    /// <summary>Quantity of the output item produced</summary>
    int? OutputQuantity = null,

    /// <summary>Category (Alchemy, Weapon, Armor, etc.)</summary>
    RecipeCategory? Category = null,

    /// <summary>Crafting station required</summary>
    CraftingStation? Station = null,

    /// <summary>Time in seconds to complete one craft</summary>
    int? CraftingTimeSeconds = null,

    /// <summary>List of material ingredients required. Replaces the entire list if provided.</summary>
    List<CraftingIngredientDto>? Ingredients = null,

    /// <summary>Rules for transferring properties. Replaces the entire list if provided.</summary>
    List<PropertyTransferRuleDto>? PropertyTransferRules = null,

    /// <summary>Skill requirements. Replaces the entire dictionary if provided.</summary>
    Dictionary<string, int>? SkillRequirements = null,

    /// <summary>True to auto-learn when ingredients are in inventory</summary>
    bool? IsAutoLearned = null
);
