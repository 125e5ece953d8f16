/*
 * Immutable positional record carrying two password strings; records compare by value.
 */
namespace FenneVik.Shared.DTOs.Auth;

public record ChangePasswordRequest(string CurrentPassword, string NewPassword);
