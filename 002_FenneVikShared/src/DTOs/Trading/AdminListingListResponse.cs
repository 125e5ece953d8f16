namespace FenneVik.Shared.DTOs.Trading;

/// <summary>
/// Response for an admin marketplace listing query.
/// </summary>
public record AdminListingListResponse(
    List<MarketplaceListingDto> Listings,
    int TotalCount);
