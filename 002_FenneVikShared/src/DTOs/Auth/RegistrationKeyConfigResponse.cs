namespace FenneVik.Shared.DTOs.Auth;

/// <summary>
/// Response carrying the registration key requirement setting.
/// </summary>
public record RegistrationKeyConfigResponse(
    bool RequireRegistrationKey);
