using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Economy;

/// <summary>
/// Represents an item sold by a vendor, including pricing and stock information.
/// </summary>
/// <param name="ItemDefinitionId">The unique identifier of the item definition.</param>
/// <param name="ItemName">The name of the item.</param>
/// <param name="BuyPrice">The price to buy this item from the vendor.</param>
/// <param name="SellPrice">The price the vendor will pay for this item.</param>
/// <param name="StockLimit">The maximum stock this vendor can hold for this item.</param>
/// <param name="RestockMode">The mode of restocking.</param>
/// <param name="RestockIntervalMinutes">The interval in minutes between restock cycles.</param>
/// <param name="LevelRequirement">The minimum player level required to purchase this item.</param>
public record VendorItemDto(
    string ItemDefinitionId,
    string ItemName,
    int BuyPrice,
    int SellPrice,
    int StockLimit,
    RestockMode RestockMode,
    int RestockIntervalMinutes,
    int? LevelRequirement
);
