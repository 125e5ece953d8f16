/*
 * Vendor catalogs returned together with a separately supplied total count.
 */
namespace FenneVik.Shared.DTOs.Economy;

public record VendorCatalogListResponse(
    List<VendorCatalogDto> Vendors,
    int TotalCount);
