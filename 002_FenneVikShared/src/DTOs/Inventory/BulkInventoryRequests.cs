/*
 * Bulk inventory requests: each record holds a list of ids, and two of them also carry one enum
 * value.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Inventory;

public record BulkDeleteRequest(
    List<string> Ids
);

public record BulkUpdateRarityRequest(
    List<string> Ids,
    ItemRarity Rarity
);

public record BulkUpdateStationRequest(
    List<string> Ids,
    CraftingStation Station
);
