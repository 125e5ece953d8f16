namespace FenneVik.Shared.DTOs.Economy;

/// <summary>
/// Price suggestion for a specific item.
/// </summary>
/// <param name="ItemDefinitionId">Item definition identifier.</param>
/// <param name="ItemName">Item display name.</param>
/// <param name="SuggestedBuyPrice">Suggested buy price.</param>
/// <param name="SuggestedSellPrice">Suggested sell price.</param>
/// <param name="CraftingCost">Crafting cost, if known.</param>
/// <param name="MarketplaceAvgPrice">Average marketplace price, if known.</param>
/// <param name="Reasoning">Explanation of the suggestion.</param>
public record ItemPricingSuggestionDto(
    string ItemDefinitionId,
    string ItemName,
    int SuggestedBuyPrice,
    int SuggestedSellPrice,
    int? CraftingCost,
    int? MarketplaceAvgPrice,
    string? Reasoning
);
