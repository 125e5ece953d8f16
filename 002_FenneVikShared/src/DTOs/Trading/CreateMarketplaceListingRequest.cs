/*
 * Immutable record carrying the item key, quantity and gold price for a new listing.
 */
namespace FenneVik.Shared.DTOs.Trading;

public record CreateMarketplaceListingRequest(
    string ItemKey,
    int Quantity,
    int PriceGold);
