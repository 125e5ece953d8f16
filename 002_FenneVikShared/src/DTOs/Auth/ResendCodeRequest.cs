namespace FenneVik.Shared.DTOs.Auth;

/// <summary>
/// Request to resend the email verification code.
/// </summary>
public record ResendCodeRequest(string Email);
