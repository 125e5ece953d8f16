/*
 * Positional record bundling an email, a confirmation code and a new password.
 */
namespace FenneVik.Shared.DTOs.Auth;

public record ConfirmForgotPasswordRequest(string Email, string ConfirmationCode, string NewPassword);
