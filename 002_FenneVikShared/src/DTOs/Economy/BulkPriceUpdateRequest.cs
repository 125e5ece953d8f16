namespace FenneVik.Shared.DTOs.Economy;

/// <summary>
/// Request to bulk update vendor prices.
/// </summary>
public record BulkPriceUpdateRequest(
    List<VendorPriceUpdate> Updates
);

/// <summary>
/// Individual vendor price update.
/// </summary>
/// <param name="VendorId">Vendor identifier.</param>
/// <param name="ItemDefinitionId">Item definition identifier.</param>
/// <param name="BuyPrice">New buy price, or null.</param>
/// <param name="SellPrice">New sell price, or null.</param>
public record VendorPriceUpdate(
    string VendorId,
    string ItemDefinitionId,
    int? BuyPrice,
    int? SellPrice
);
