namespace FenneVik.Shared.DTOs.Auth;

/// <summary>
/// Request body for updating the registration key requirement setting.
/// </summary>
public record UpdateRegistrationKeyConfigRequest(
    bool RequireRegistrationKey);
