/*
 * Record holding a login's tokens, expiry time and user, with the MFA flags defaulting to false.
 */
namespace FenneVik.Shared.DTOs.Auth;

public record LoginResponse(
    string AccessToken,
    string RefreshToken,
    string IdToken,
    DateTimeOffset ExpiresAt,
    UserInfo User,
    bool MfaRequired = false,
    string? Session = null,
    bool MfaSetupRequired = false
);
