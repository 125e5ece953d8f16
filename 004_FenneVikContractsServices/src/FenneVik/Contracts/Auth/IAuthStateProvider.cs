/*
 * Exposes the current user and an event that carries the new UserInfo, or null, when
 * authentication state changes.
 */
using FenneVik.Shared.DTOs.Auth;

namespace FenneVik.Contracts.Auth;

public interface IAuthStateProvider
{
    event Action<UserInfo?>? AuthenticationStateChanged;

    Task<UserInfo?> GetCurrentUserAsync();
    Task NotifyAuthenticationStateChangedAsync();
}
