/*
 * Account profile record combining identity strings, a role, nested preferences and timestamps;
 * only LastLoginAt is declared nullable.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Accounts;

public record AccountProfile(
    string CognitoUserId,
    string Email,
    string Username,
    string DisplayName,
    string AvatarUrl,
    UserRole Role,
    AccountPreferences Preferences,
    DateTimeOffset CreatedAt,
    DateTimeOffset? LastLoginAt
);
