namespace FenneVik.Shared.DTOs.Trading;

/// <summary>
/// Response describing the current trading freeze status for a user.
/// </summary>
/// <param name="UserId">User identifier.</param>
/// <param name="IsFrozen">
/// Indicates whether trading is currently frozen.
/// </param>
/// <param name="Freeze">
/// Freeze details. Null when the user is not frozen.
/// </param>
public record TradingStatusResponse(
    string UserId,
    bool IsFrozen,
    TradingFreezeDto? Freeze);
