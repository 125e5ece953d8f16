/*
 * Request records for a vendor catalog and its item lines, with DataAnnotations limits on string
 * lengths and numeric ranges.
 */
using System.ComponentModel.DataAnnotations;
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Economy;

public record UpdateVendorCatalogRequest(
    [StringLength(200, MinimumLength = 1)] string Name,
    [StringLength(120)] string ZoneTag,
    [StringLength(120)] string NpcTag,
    [StringLength(500)] string Description,
    List<VendorItemRequest> Items,
    bool? IsEnabled);

/// <summary>
/// Prices range from zero to two billion, just under int.MaxValue. The restock interval is capped
/// at 44640 minutes, which is 31 days. LevelRequirement may be left out.
/// </summary>
public record VendorItemRequest(
    [StringLength(120, MinimumLength = 1)] string ItemDefinitionId,
    [StringLength(200, MinimumLength = 1)] string ItemName,
    [Range(0, 2_000_000_000)] int BuyPrice,
    [Range(0, 2_000_000_000)] int SellPrice,
    [Range(-1, 100000)] int StockLimit,
    RestockMode RestockMode = RestockMode.Unlimited,
    [Range(0, 44640)] int RestockIntervalMinutes = 0,
    [Range(1, 120)] int? LevelRequirement = null);
