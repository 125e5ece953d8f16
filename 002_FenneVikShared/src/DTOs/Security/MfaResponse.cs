/*
 * Records for MFA setup output and the code sent to verify it.
 */
namespace FenneVik.Shared.DTOs.Security;

public record MfaSetupResponse(string Secret, string QrCodeUrl, List<string> BackupCodes);

public record MfaVerifyRequest(string Code);
