using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Ecommerce;

/// <summary>
/// Order line item response
/// </summary>
public record OrderItemDto(
    Guid ProductId,
    string ProductName,
    decimal UnitPrice,
    int Quantity,
    decimal LineTotal,
    List<string>? LinkedItemDefinitionIds = null,
    ProductType ProductType = ProductType.Digital,
    FulfillmentType FulfillmentType = FulfillmentType.Digital,
    FulfillmentStatus FulfillmentStatus = FulfillmentStatus.Pending,
    string? DownloadUrl = null);
