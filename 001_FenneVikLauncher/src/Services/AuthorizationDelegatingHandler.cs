/*
 * Runs as the handler in the HTTP pipeline and reads the access token from storage on every send.
 * A token stored at login or cleared at logout therefore applies from the next request on. When
 * nothing is stored, the request goes out without an Authorization header.
 */
using System.Net.Http.Headers;
using FenneVik.Contracts.Auth;

namespace FenneVik.Launcher.Services;

/// <summary>
/// Adds the stored access token as a Bearer header to every gateway request.
/// </summary>
public class AuthorizationDelegatingHandler : DelegatingHandler
{
    private readonly ITokenStorageService _tokenStorage;

    public AuthorizationDelegatingHandler(ITokenStorageService tokenStorage)
    {
        _tokenStorage = tokenStorage;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var token = await _tokenStorage.GetAccessTokenAsync();
        if (!string.IsNullOrEmpty(token))
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);

        return await base.SendAsync(request, cancellationToken);
    }
}
