/*
 * Declares storage for the access, refresh and ID tokens, their expiry and a cached UserInfo.
 * SetTokensAsync writes all three tokens and the expiry in one call.
 */
using FenneVik.Shared.DTOs.Auth;

namespace FenneVik.Contracts.Auth;

public interface ITokenStorageService
{
    Task<string?> GetAccessTokenAsync();
    Task<string?> GetRefreshTokenAsync();
    Task<string?> GetIdTokenAsync();
    Task SetTokensAsync(string accessToken, string refreshToken, string idToken, DateTimeOffset expiresAt);
    Task SetUserInfoAsync(UserInfo userInfo);
    Task<UserInfo?> GetUserInfoAsync();
    Task ClearTokensAsync();
    Task<bool> HasValidTokenAsync();
    Task<DateTimeOffset?> GetTokenExpirationAsync();
}
