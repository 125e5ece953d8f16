/*
 * Lists listing states; Active is zero and the default value.
 */
namespace FenneVik.Shared.Enums;

public enum MarketplaceListingStatus
{
    Active,
    Sold,
    Cancelled,
    Expired
}
