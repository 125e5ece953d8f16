namespace FenneVik.Shared.DTOs.Economy;

/// <summary>
/// Represents a vendor's catalog containing all items available for sale, including pricing and stock information.
/// </summary>
/// <param name="VendorId">The unique identifier for the vendor.</param>
/// <param name="Name">The name of the vendor.</param>
/// <param name="ZoneTag">The zone where the vendor is located.</param>
/// <param name="NpcTag">The NPC tag associated with the vendor.</param>
/// <param name="Description">The description of the vendor.</param>
/// <param name="Items">The list of items available from this vendor.</param>
/// <param name="IsEnabled">Indicates whether the vendor is currently enabled.</param>
/// <param name="CreatedAt">The date and time when the vendor was created.</param>
/// <param name="UpdatedAt">The date and time when the vendor was last updated.</param>
public record VendorCatalogDto(
    string VendorId,
    string Name,
    string ZoneTag,
    string NpcTag,
    string? Description,
    List<VendorItemDto> Items,
    bool IsEnabled,
    DateTimeOffset CreatedAt,
    DateTimeOffset UpdatedAt
);
