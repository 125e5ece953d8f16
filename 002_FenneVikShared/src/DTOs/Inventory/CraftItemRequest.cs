using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Inventory;

/// <summary>
/// Request to craft an item using a recipe.
/// </summary>
public record CraftItemRequest(
    /// <summary>ID of the recipe to craft</summary>
    string RecipeId,

    /// <summary>
    /// For each required ingredient, provides the player's chosen inventory instances to consume.
    /// Must match the ingredient's required quantity exactly.
    /// </summary>
    List<CraftIngredientSelection> IngredientSelections
);
