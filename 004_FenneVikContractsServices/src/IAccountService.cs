/*
 * Declares reads and updates of the current account's profile and preferences, with each update
 * returning the resulting object.
 */
using FenneVik.Shared.DTOs.Accounts;
using FenneVik.Shared.DTOs.UserPreferences;

namespace FenneVik.Contracts.Services;

public interface IAccountService
{
    Task<AccountProfile> GetProfileAsync();
    Task<AccountProfile> UpdateProfileAsync(UpdateProfileRequest request);
    Task<AccountPreferences> GetPreferencesAsync();
    Task<AccountPreferences> UpdatePreferencesAsync(UpdatePreferencesRequest request);

    // User preferences
    Task<UserPreferencesDto> GetUserPreferencesAsync();
    /// <summary>
    /// A second preferences pair works on UserPreferencesDto with its own request type, separate
    /// from AccountPreferences.
    /// </summary>
    Task<UserPreferencesDto> UpdateUserPreferencesAsync(UpdateUserPreferencesRequest request);
}
