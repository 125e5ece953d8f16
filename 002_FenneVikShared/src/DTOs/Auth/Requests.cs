/*
 * Positional records for the auth request bodies, each holding only the fields its operation
 * takes.
 */
namespace FenneVik.Shared.DTOs.Auth;

public record RegisterRequest(
    string Email,
    string Password,
    string Username,
    string? DisplayName = null,
    string? RegistrationKey = null
);

public record ConfirmSignUpRequest(
    string Email,
    string ConfirmationCode
);

public record LoginRequest(
    string Email,
    string Password
);

public record ForgotPasswordRequest(
    string Email
);

/// <summary>
/// Session and Code are both required here, unlike the nullable Session in LoginResponse.
/// </summary>
public record MfaChallengeRequest(
    string Session,
    string Code,
    string Email
);

public record RefreshTokenRequest(
    string RefreshToken
);
