/*
 * Keeps the access, refresh and id tokens, their expiry time and a JSON copy of the user's info in
 * MAUI SecureStorage, with one fixed key for each value. Reads return null and writes do nothing
 * when storage throws, so callers see a storage failure the same way as having no stored value.
 * HasValidTokenAsync combines the stored access token with the expiry that SetTokensAsync writes
 * and GetTokenExpirationAsync reads back.
 */
using System.Text.Json;
using FenneVik.Contracts.Auth;
using FenneVik.Shared.DTOs.Auth;
using Microsoft.Maui.Storage;

namespace FenneVik.Launcher.Services;

/// <summary>
/// MAUI-specific implementation of token storage using SecureStorage
/// </summary>
public class MauiTokenStorageService : ITokenStorageService
{
    private const string AccessTokenKey = "access_token";
    private const string RefreshTokenKey = "refresh_token";
    private const string IdTokenKey = "id_token";
    private const string ExpirationKey = "token_expiration";
    private const string UserInfoKey = "user_info";

    public async Task<string?> GetAccessTokenAsync()
    {
        try
        {
            return await SecureStorage.GetAsync(AccessTokenKey);
        }
        catch
        {
            return null;
        }
    }

    public async Task<string?> GetRefreshTokenAsync()
    {
        try
        {
            return await SecureStorage.GetAsync(RefreshTokenKey);
        }
        catch
        {
            return null;
        }
    }

    public async Task<string?> GetIdTokenAsync()
    {
        try
        {
            return await SecureStorage.GetAsync(IdTokenKey);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// The four values are written in order; if one write throws, the writes after it are skipped
    /// and the exception is swallowed. The "O" round-trip format keeps the offset, so parsing it
    /// later gives back the same instant.
    /// </summary>
    public async Task SetTokensAsync(string accessToken, string refreshToken, string idToken, DateTimeOffset expiresAt)
    {
        try
        {
            await SecureStorage.SetAsync(AccessTokenKey, accessToken);
            await SecureStorage.SetAsync(RefreshTokenKey, refreshToken);
            await SecureStorage.SetAsync(IdTokenKey, idToken);
            await SecureStorage.SetAsync(ExpirationKey, expiresAt.ToString("O"));
        }
        catch
        {
            // Handle storage errors gracefully
        }
    }

    public async Task SetUserInfoAsync(UserInfo userInfo)
    {
        try
        {
            // Serialize user info to JSON and store securely
            var userJson = JsonSerializer.Serialize(userInfo);
            await SecureStorage.SetAsync(UserInfoKey, userJson);
        }
        catch
        {
            // Handle storage errors gracefully
        }
    }

    public async Task<UserInfo?> GetUserInfoAsync()
    {
        try
        {
            var userJson = await SecureStorage.GetAsync(UserInfoKey);
            if (string.IsNullOrEmpty(userJson))
            {
                return null;
            }

            // Malformed JSON throws here and is caught, so the method returns null instead.
            return JsonSerializer.Deserialize<UserInfo>(userJson);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// SecureStorage.Remove is synchronous, so a completed task is returned directly; if one Remove
    /// throws, the keys after it are left in place.
    /// </summary>
    public Task ClearTokensAsync()
    {
        try
        {
            SecureStorage.Remove(AccessTokenKey);
            SecureStorage.Remove(RefreshTokenKey);
            SecureStorage.Remove(IdTokenKey);
            SecureStorage.Remove(ExpirationKey);
            SecureStorage.Remove(UserInfoKey);
            return Task.CompletedTask;
        }
        catch
        {
            // Handle storage errors gracefully
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Both the token and a readable expiry are required, and the token must still have more than
    /// five minutes left: with the time now 12:00, an expiry of 12:04 returns false and 12:06
    /// returns true.
    /// </summary>
    public async Task<bool> HasValidTokenAsync()
    {
        var accessToken = await GetAccessTokenAsync();
        if (string.IsNullOrEmpty(accessToken))
        {
            return false;
        }

        var expiration = await GetTokenExpirationAsync();
        if (expiration == null)
        {
            return false;
        }

        // Consider token valid if it expires more than 5 minutes from now
        return expiration.Value > DateTimeOffset.UtcNow.AddMinutes(5);
    }

    public async Task<DateTimeOffset?> GetTokenExpirationAsync()
    {
        try
        {
            var expirationString = await SecureStorage.GetAsync(ExpirationKey);
            if (string.IsNullOrEmpty(expirationString))
            {
                return null;
            }

            // An unparsable string throws, is caught, and gives null, which HasValidTokenAsync
            // treats as not valid.
            return DateTimeOffset.Parse(expirationString);
        }
        catch
        {
            return null;
        }
    }
}
