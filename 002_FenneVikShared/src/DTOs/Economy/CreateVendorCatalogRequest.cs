namespace FenneVik.Shared.DTOs.Economy;

/// <summary>
/// Contains request models for vendor catalog operations.
/// </summary>

public record CreateVendorCatalogRequest(
    string Name,
    string ZoneTag,
    string NpcTag,
    string? Description,
    List<VendorItemRequest> Items
);
