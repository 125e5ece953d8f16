/*
 * Declares the client authentication contract: sign-in, sign-up with code confirmation, token
 * refresh, logout, password recovery and change, management of registration keys, MFA setup, and
 * account security actions. The security actions are login history, data export and account
 * deletion. Login and refresh both return a LoginResponse.
 */
using FenneVik.Shared.DTOs;
using FenneVik.Shared.DTOs.Auth;
using FenneVik.Shared.DTOs.Security;

namespace FenneVik.Contracts.Auth;

public interface IAuthService
{
    Task<LoginResponse> LoginAsync(LoginRequest request);
    Task<RegisterResponse> RegisterAsync(RegisterRequest request);
    Task ConfirmSignUpAsync(ConfirmSignUpRequest request);
    Task ResendConfirmationCodeAsync(ResendCodeRequest request);
    Task<LoginResponse> RefreshTokenAsync(string refreshToken);
    /// <summary>
    /// The nullable result allows for the case with no current user.
    /// </summary>
    Task<UserInfo?> GetCurrentUserAsync();
    Task LogoutAsync();
    Task<bool> IsAuthenticatedAsync();
    Task ForgotPasswordAsync(ForgotPasswordRequest request);
    Task ConfirmForgotPasswordAsync(ConfirmForgotPasswordRequest request);
    Task ChangePasswordAsync(ChangePasswordRequest request);
    Task<RegistrationKeyConfigResponse> GetRegistrationKeyConfigAsync();
    Task<RegistrationKeyConfigResponse> UpdateRegistrationKeyConfigAsync(UpdateRegistrationKeyConfigRequest request);
    /// <summary>
    /// The status filter is optional and defaults to null.
    /// </summary>
    Task<RegistrationKeyListResponse> GetRegistrationKeysAsync(string? status = null);
    Task<RegistrationKeyListResponse> GenerateRegistrationKeysAsync(GenerateKeysRequest request);
    Task RevokeRegistrationKeyAsync(string keyId);
    Task DeleteRegistrationKeyAsync(string keyId);
    // MFA management
    Task<MfaStatusResponse> GetMfaStatusAsync();
    /// <summary>
    /// MFA setup returns an MfaSetupResponse, and the follow-up verification takes the code as a
    /// plain string.
    /// </summary>
    Task<MfaSetupResponse> SetupMfaAsync();
    Task VerifyMfaAsync(string code);
    Task DisableMfaAsync();
    // Security features
    Task<LoginHistoryResponse> GetLoginHistoryAsync(int limit = 20);
    Task<UserDataExportDto> ExportUserDataAsync();
    /// <summary>
    /// Deletion takes a confirmation text string rather than a request object.
    /// </summary>
    Task DeleteAccountAsync(string confirmationText);
}
