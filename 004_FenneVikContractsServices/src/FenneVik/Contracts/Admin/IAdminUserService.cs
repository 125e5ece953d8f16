/*
 * Declares admin operations on user accounts, each keyed by a Cognito user ID string: a filtered,
 * paged listing, a single lookup, a role change and enabling or disabling.
 */
using FenneVik.Shared.DTOs.Admin;
using FenneVik.Shared.Enums;

namespace FenneVik.Contracts.Admin;

public interface IAdminUserService
{
    /// <summary>
    /// Both filters are optional, and paging defaults to page 1 of 20 entries.
    /// </summary>
    Task<UserListResponse> GetUsersAsync(string? search = null, UserRole? role = null, int page = 1, int pageSize = 20);
    Task<UserSummaryDto> GetUserAsync(string cognitoUserId);
    Task ChangeUserRoleAsync(string cognitoUserId, ChangeUserRoleRequest request);
    Task SetUserEnabledAsync(string cognitoUserId, SetUserEnabledRequest request);
}
