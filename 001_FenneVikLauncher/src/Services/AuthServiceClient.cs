/*
 * Sends the account, registration-key, MFA, login-history and account-data calls to the gateway,
 * each through one GatewayServiceClient helper (GetAsync, PostAsync, PutAsync or DeleteAsync). Any
 * call whose answer is not a successful envelope throws HttpRequestException before the caller
 * gets a result. Only LoginAsync and LogoutAsync touch local state: login writes through
 * _tokenStorage after the server answers, and logout clears it afterwards. IsAuthenticatedAsync
 * answers from storage alone and makes no request.
 */
using FenneVik.Contracts.Auth;
using FenneVik.Shared.Constants;
using FenneVik.Shared.DTOs.Auth;
using FenneVik.Shared.DTOs.Security;

namespace FenneVik.Launcher.Services;

/// <summary>
/// IAuthService over the API gateway. Signing in stores the tokens and the user through
/// ITokenStorageService; signing out clears them even when the server call fails.
/// </summary>
public class AuthServiceClient : GatewayServiceClient, IAuthService
{
    /// <summary>
    /// LoginAsync writes to this store, LogoutAsync clears it and IsAuthenticatedAsync reads it.
    /// </summary>
    private readonly ITokenStorageService _tokenStorage;

    public AuthServiceClient(IHttpClientFactory httpClientFactory, ITokenStorageService tokenStorage)
        : base(httpClientFactory)
    {
        _tokenStorage = tokenStorage;
    }

    public async Task<LoginResponse> LoginAsync(LoginRequest request)
    {
        // PostAsync throws on a failed answer, so a rejected login never reaches the storage calls
        // below.
        var response = await PostAsync<LoginResponse>(ApiRoutes.Auth.Login, request);
        // Tokens are stored before the user info, so if SetUserInfoAsync throws, the tokens are
        // already saved.
        await _tokenStorage.SetTokensAsync(response.AccessToken, response.RefreshToken, response.IdToken, response.ExpiresAt);
        await _tokenStorage.SetUserInfoAsync(response.User);
        return response;
    }

    public Task<RegisterResponse> RegisterAsync(RegisterRequest request) =>
        PostAsync<RegisterResponse>(ApiRoutes.Auth.Register, request);

    public Task ConfirmSignUpAsync(ConfirmSignUpRequest request) => PostAsync(ApiRoutes.Auth.Confirm, request);

    public Task ResendConfirmationCodeAsync(ResendCodeRequest request) => PostAsync(ApiRoutes.Auth.ResendCode, request);

    /// <summary>
    /// The new tokens are only returned. Nothing is written to _tokenStorage, so the caller has to
    /// store them.
    /// </summary>
    public Task<LoginResponse> RefreshTokenAsync(string refreshToken) =>
        PostAsync<LoginResponse>(ApiRoutes.Auth.Refresh, new RefreshTokenRequest(refreshToken));

    /// <summary>
    /// SendAsync returns envelope.Data, so a successful envelope that carries no data gives null
    /// here.
    /// </summary>
    public Task<UserInfo?> GetCurrentUserAsync() => GetAsync<UserInfo?>(ApiRoutes.Auth.Me);

    public async Task LogoutAsync()
    {
        try
        {
            // A POST with no body, so the request carries no content.
            await PostAsync(ApiRoutes.Auth.Logout);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            // An expired session or an unreachable gateway still signs out here.
        }

        await _tokenStorage.ClearTokensAsync();
    }

    /// <summary>
    /// Local check only; no request goes to the gateway.
    /// </summary>
    public Task<bool> IsAuthenticatedAsync() => _tokenStorage.HasValidTokenAsync();

    public Task ForgotPasswordAsync(ForgotPasswordRequest request) => PostAsync(ApiRoutes.Auth.ForgotPassword, request);

    public Task ConfirmForgotPasswordAsync(ConfirmForgotPasswordRequest request) =>
        PostAsync(ApiRoutes.Auth.ConfirmForgotPassword, request);

    public Task ChangePasswordAsync(ChangePasswordRequest request) => PostAsync(ApiRoutes.Auth.ChangePassword, request);

    public Task<RegistrationKeyConfigResponse> GetRegistrationKeyConfigAsync() =>
        GetAsync<RegistrationKeyConfigResponse>(ApiRoutes.Auth.RegistrationKeyConfig);

    public Task<RegistrationKeyConfigResponse> UpdateRegistrationKeyConfigAsync(UpdateRegistrationKeyConfigRequest request) =>
        PutAsync<RegistrationKeyConfigResponse>(ApiRoutes.Auth.RegistrationKeyConfig, request);

    /// <summary>
    /// WithQuery drops a null status, so GetRegistrationKeysAsync() hits the bare route, and
    /// "active" gives route?status=active.
    /// </summary>
    public Task<RegistrationKeyListResponse> GetRegistrationKeysAsync(string? status = null) =>
        GetAsync<RegistrationKeyListResponse>(WithQuery(ApiRoutes.Auth.RegistrationKeys, ("status", status)));

    public Task<RegistrationKeyListResponse> GenerateRegistrationKeysAsync(GenerateKeysRequest request) =>
        PostAsync<RegistrationKeyListResponse>(ApiRoutes.Auth.GenerateKeys, request);

    /// <summary>
    /// Route escapes the id before putting it into the path, so "a/b" becomes "a%2Fb" and stays one
    /// segment.
    /// </summary>
    public Task RevokeRegistrationKeyAsync(string keyId) => PostAsync(Route(ApiRoutes.Auth.RevokeKey, ("keyId", keyId)));

    public Task DeleteRegistrationKeyAsync(string keyId) => DeleteAsync(Route(ApiRoutes.Auth.DeleteKey, ("keyId", keyId)));

    public Task<MfaStatusResponse> GetMfaStatusAsync() => GetAsync<MfaStatusResponse>(ApiRoutes.Security.MfaStatus);

    public Task<MfaSetupResponse> SetupMfaAsync() => PostAsync<MfaSetupResponse>(ApiRoutes.Security.MfaSetup);

    public Task VerifyMfaAsync(string code) => PostAsync(ApiRoutes.Security.MfaVerify, new MfaVerifyRequest(code));

    public Task DisableMfaAsync() => DeleteAsync(ApiRoutes.Security.MfaDisable);

    /// <summary>
    /// An int is never null, so limit is always sent; the default gives ?limit=20.
    /// </summary>
    public Task<LoginHistoryResponse> GetLoginHistoryAsync(int limit = 20) =>
        GetAsync<LoginHistoryResponse>(WithQuery(ApiRoutes.Security.LoginHistory, ("limit", limit)));

    public Task<UserDataExportDto> ExportUserDataAsync() => GetAsync<UserDataExportDto>(ApiRoutes.Security.GdprExport);

    /// <summary>
    /// The confirmation text goes in the query string, escaped, and the DELETE has no body.
    /// </summary>
    public Task DeleteAccountAsync(string confirmationText) =>
        DeleteAsync(WithQuery(ApiRoutes.Security.GdprDeleteAccount, ("confirmation", confirmationText)));
}
