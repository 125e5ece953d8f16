/*
 * Immutable records for order summaries, paged order lists, and batch shipping requests with
 * per-order outcomes.
 */
namespace FenneVik.Shared.DTOs.Ecommerce;

public record OrderSummaryDto(
    Guid Id,
    string UserId,
    int ItemCount,
    decimal Total,
    string Currency,
    Enums.OrderStatus Status,
    string? ShippingCarrier,
    string? TrackingNumber,
    string? ShipmentStatus,
    DateTimeOffset CreatedAt);

public record OrderSummaryListResponse(
    List<OrderSummaryDto> Orders,
    int TotalCount,
    int Page,
    int PageSize)
{
    /// <summary>
    /// Rounds up so a partial last page counts: 45 orders at 20 per page gives 2.25, reported as 3.
    /// </summary>
    public int TotalPages => (int)Math.Ceiling((double)TotalCount / PageSize);
}

public record BatchShipRequest(
    List<Guid> OrderIds);

/// <summary>
/// Carries the counts of succeeded and failed orders together with one result entry per order.
/// </summary>
public record BatchShipResult(
    int Succeeded,
    int Failed,
    List<BatchShipItemResult> Results);

public record BatchShipItemResult(
    Guid OrderId,
    bool Success,
    string? TrackingNumber,
    string? Error);
