/*
 * Declares wishlist operations keyed by product Guid: fetch the whole list, add, remove, and check
 * membership.
 */
using FenneVik.Shared.DTOs.Ecommerce;

namespace FenneVik.Contracts.Services;

public interface IWishlistService
{
    Task<WishlistResponse> GetWishlistAsync();
    Task AddToWishlistAsync(Guid productId);
    Task RemoveFromWishlistAsync(Guid productId);
    Task<bool> IsInWishlistAsync(Guid productId);
}
