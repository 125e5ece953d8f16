/*
 * Immutable record describing one marketplace listing with seller, item type and rarity, quantity,
 * gold price, status and times; image, buyer fields and SoldAt are nullable, while ExpiresAt
 * always has a value.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Trading;

public record MarketplaceListingDto(
    string ListingId,
    string SellerUserId,
    string SellerUsername,
    string ItemKey,
    string ItemDefinitionId,
    string ItemName,
    ItemType ItemType,
    ItemRarity ItemRarity,
    string? ImageUrl,
    int Quantity,
    int PriceGold,
    MarketplaceListingStatus Status,
    string? BuyerUserId,
    string? BuyerUsername,
    DateTimeOffset ListedAt,
    DateTimeOffset? SoldAt,
    DateTimeOffset ExpiresAt);
