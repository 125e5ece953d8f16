/*
 * Registration result record; Message defaults to null when omitted.
 */
namespace FenneVik.Shared.DTOs.Auth;

public record RegisterResponse(
    string UserId,
    string Email,
    bool RequiresConfirmation,
    string? Message = null
);
