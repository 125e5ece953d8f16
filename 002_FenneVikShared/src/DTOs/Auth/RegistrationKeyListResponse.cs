namespace FenneVik.Shared.DTOs.Auth;

/// <summary>
/// Response containing registration keys and their totals by status.
/// </summary>
public record RegistrationKeyListResponse(
    List<RegistrationKeyDto> Keys,
    int TotalActive,
    int TotalRedeemed,
    int TotalRevoked);
