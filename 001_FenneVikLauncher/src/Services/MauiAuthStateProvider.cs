using FenneVik.Contracts.Auth;
using FenneVik.Shared.DTOs.Auth;

namespace FenneVik.Launcher.Services;

/// <summary>
/// MAUI-specific implementation of IAuthStateProvider that uses secure storage
/// </summary>
public class MauiAuthStateProvider : IAuthStateProvider
{
    private readonly ITokenStorageService _tokenStorage;
    private UserInfo? _cachedUser;

    public event Action<UserInfo?>? AuthenticationStateChanged;

    public MauiAuthStateProvider(ITokenStorageService tokenStorage)
    {
        _tokenStorage = tokenStorage;
    }

    public async Task<UserInfo?> GetCurrentUserAsync()
    {
        var token = await _tokenStorage.GetAccessTokenAsync();
        if (string.IsNullOrEmpty(token))
        {
            _cachedUser = null;
            return null;
        }

        // The cache is only trusted while an access token exists; a missing token clears it above,
        // so a signed-out user is never returned from a stale cache.
        if (_cachedUser != null)
        {
            return _cachedUser;
        }

        // Try to load user info from token storage
        _cachedUser = await _tokenStorage.GetUserInfoAsync();
        return _cachedUser;
    }

    public async Task NotifyAuthenticationStateChangedAsync()
    {
        // Cleared first so an expired or missing token leaves subscribers notified with null
        // rather than the previous user.
        _cachedUser = null;
        
        // Load user info if we're authenticated
        if (await _tokenStorage.HasValidTokenAsync())
        {
            _cachedUser = await _tokenStorage.GetUserInfoAsync();
        }
        
        AuthenticationStateChanged?.Invoke(_cachedUser);
    }

    /// <summary>
    /// Set the current user (called after successful login)
    /// </summary>
    public void SetCurrentUser(UserInfo? user)
    {
        // Replaces the cache without reading storage, so the caller decides whether the user is
        // persisted.
        _cachedUser = user;
        AuthenticationStateChanged?.Invoke(_cachedUser);
    }
}
