/*
 * Declares two positional records: one carries the editable fields of a category, the other a flat
 * view of an order with its items, amounts, status, shipping, tracking and timestamps.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Ecommerce;

public record UpdateCategoryRequest(
    string Name,
    string Description,
    string ImageUrl,
    Guid? ParentCategoryId);

/// <summary>
/// Record equality compares Items by list reference, so two orders holding separate lists with
/// equal items are not equal.
/// </summary>
public record OrderDto(
    Guid Id,
    string UserId,
    List<OrderItemDto> Items,
    decimal Subtotal,
    decimal Tax,
    decimal ShippingCost,
    decimal Total,
    string Currency,
    OrderStatus Status,
    string? PaymentIntentId,
    string? StripeSessionId,
    ShippingAddressDto? ShippingAddress,
    string? ShippingCarrier,
    string? ShippingService,
    string? TrackingNumber,
    string? TrackingUrl,
    string? ShipmentStatus,
    DateTimeOffset CreatedAt,
    DateTimeOffset? PaidAt,
    DateTimeOffset? FulfilledAt,
    DateTimeOffset? CompletedAt);
