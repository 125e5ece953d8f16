/*
 * Record holding a list of listings, a total count and a nullable next-page token, which callers
 * must pass.
 */
namespace FenneVik.Shared.DTOs.Trading;

public record MarketplaceListingListResponse(
    List<MarketplaceListingDto> Listings,
    int TotalCount,
    string? NextPageToken);
