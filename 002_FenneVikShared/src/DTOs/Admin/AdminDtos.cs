/*
 * Request and response records for admin user management: changing roles, enabling or disabling
 * accounts, paging user lists, and notifying of those changes.
 */
namespace FenneVik.Shared.DTOs.Admin;

using FenneVik.Shared.Enums;

public record ChangeUserRoleRequest(UserRole NewRole, UserRole? OldRole = null);

public record SetUserEnabledRequest(bool IsEnabled);

public record UserListResponse(
  List<UserSummaryDto> Users,
  int TotalCount,
  int Page,
  int PageSize
);

public record UserSummaryDto(
  string CognitoUserId,
  string Email,
  string Username,
  string DisplayName,
  UserRole Role,
  bool IsEnabled,
  DateTimeOffset CreatedAt,
  DateTimeOffset? LastLoginAt,
  List<UserRole>? Roles = null)
{
  /// <summary>
  /// Returns Roles when it is set; when Roles is null, returns a new one-item list holding Role.
  /// </summary>
  public List<UserRole> GetRoles()
  {
    return Roles ?? [Role];
  }
}

public record NotifyRoleChangedRequest(string CognitoUserId, UserRole OldRole, UserRole NewRole);

public record NotifyEnabledChangedRequest(string CognitoUserId, bool IsEnabled);
