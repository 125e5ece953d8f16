using System.ComponentModel.DataAnnotations;

namespace FenneVik.Shared.DTOs.Ecommerce;

/// <summary>
/// Create order request
/// </summary>
public record CreateOrderRequest(
    [Required(ErrorMessage = "Cart ID is required")]
    string CartId,
    [Required(ErrorMessage = "Shipping address is required")]
    ShippingAddressDto ShippingAddress,
    string? ShipmentId = null,
    string? ShippingRateId = null,
    decimal? ShippingCost = null,
    string? ShippingCarrier = null,
    string? ShippingService = null);

/// <summary>
/// Order item request
/// </summary>
public record OrderItemRequest(
    Guid ProductId,
    [Range(1, 100, ErrorMessage = "Quantity must be between 1 and 100")]
    int Quantity);
