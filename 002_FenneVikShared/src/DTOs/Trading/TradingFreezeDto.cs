namespace FenneVik.Shared.DTOs.Trading;

/// <summary>
/// Represents per-user trading freeze state.
/// </summary>
/// <param name="UserId">User identifier.</param>
/// <param name="FrozenBy">Admin user ID who applied the
/// freeze.</param>
/// <param name="FrozenAt">
/// Timestamp of the freeze action.
/// </param>
/// <param name="Reason">
/// Optional reason for the freeze.
/// </param>
public record TradingFreezeDto(
    string UserId,
    string FrozenBy,
    DateTimeOffset FrozenAt,
    string? Reason);
