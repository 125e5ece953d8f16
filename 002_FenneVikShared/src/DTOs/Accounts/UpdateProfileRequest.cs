/*
 * Profile update record whose two optional fields default to null.
 */
namespace FenneVik.Shared.DTOs.Accounts;

public record UpdateProfileRequest(string? DisplayName = null, string? AvatarUrl = null);
