/*
 * Wraps one page of orders with its counts, and derives the page total and navigation flags from
 * them.
 */
namespace FenneVik.Shared.DTOs.Ecommerce;

/// <summary>
/// Paginated order list response
/// </summary>
public record OrderListResponse(
    List<OrderDto> Orders,
    int TotalCount,
    int Page,
    int PageSize)
{
    /// <summary>
    /// Rounds up so a partial last page counts: 45 orders at 20 per page gives 3 pages.
    /// </summary>
    public int TotalPages => (int)Math.Ceiling((double)TotalCount / PageSize);
    public bool HasNextPage => Page < TotalPages;
    public bool HasPreviousPage => Page > 1;
}
