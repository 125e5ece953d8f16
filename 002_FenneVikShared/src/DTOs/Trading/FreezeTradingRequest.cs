namespace FenneVik.Shared.DTOs.Trading;

/// <summary>
/// Request to freeze or unfreeze trading for a user.
/// </summary>
/// <param name="Frozen">Set to true to freeze, false to unfreeze.</param>
/// <param name="Reason">
/// Optional reason for the freeze action.
/// </param>
public record FreezeTradingRequest(
    bool Frozen,
    string? Reason
);
