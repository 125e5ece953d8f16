using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Auth;

/// <summary>
/// Represents the current user's information.
/// </summary>
public record UserInfo(
    string Id,
    string Email,
    string Username,
    string DisplayName,
    UserRole Role,
    DateTimeOffset CreatedAt,
    List<UserRole>? Roles = null)
{
    /// <summary>
    /// Gets the canonical roles set for this user.
    /// Returns Roles if set, otherwise wraps Role in a singleton list.
    /// </summary>
    public List<UserRole> GetRoles() =>
        Roles ?? [Role];

    /// <summary>
    /// Checks whether the user has any of the specified roles.
    /// </summary>
    public bool HasRole(params UserRole[] roles) =>
        GetRoles().HasAnyRole(roles);
}
