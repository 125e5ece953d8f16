namespace FenneVik.Shared.DTOs.Auth;

/// <summary>
/// A registration key as returned to the dashboard.
/// </summary>
public record RegistrationKeyDto(
    string KeyId,
    string Code,
    string Status,
    string CreatedBy,
    string CreatedAt,
    string RedeemedBy,
    string RedeemedAt);
