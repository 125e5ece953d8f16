namespace FenneVik.Shared.DTOs.Ecommerce;

/// <summary>
/// Read-model for a shopping cart.
/// </summary>
public record CartDto(
    string Id,
    string UserId,
    List<CartItemDto> Items,
    decimal Subtotal,
    string Currency,
    DateTimeOffset CreatedAt,
    DateTimeOffset UpdatedAt,
    DateTimeOffset ExpiresAt
);
