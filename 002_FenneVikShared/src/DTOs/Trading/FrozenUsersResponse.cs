namespace FenneVik.Shared.DTOs.Trading;

/// <summary>
/// Response for listing
/// <see cref="TradingFreezeDto"/> records.
/// </summary>
/// <remarks>
/// This transfers a single page of freeze records. Clients that need
/// the complete set should follow <see cref="NextPageToken"/>.
/// </remarks>
/// <param name="FrozenUsers">
/// Frozen user records for this page.
/// </param>
/// <param name="TotalCount">
/// Count of frozen user records.
/// </param>
/// <param name="NextPageToken">
/// Value to pass on successive calls to retrieve the next page.
/// Null when no further pages remain.
/// </param>
public record FrozenUsersResponse(
    List<TradingFreezeDto> FrozenUsers,
    int TotalCount,
    string? NextPageToken = null);
