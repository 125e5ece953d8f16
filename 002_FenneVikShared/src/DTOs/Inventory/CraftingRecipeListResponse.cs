namespace FenneVik.Shared.DTOs.Inventory;

/// <summary>
/// Response for crafting recipe list endpoint.
/// </summary>
public record CraftingRecipeListResponse(
    List<CraftingRecipeDto> Recipes,
    int TotalCount
);
