namespace FenneVik.Shared.DTOs.Auth;

/// <summary>
/// Request to generate new registration key codes.
/// </summary>
public record GenerateKeysRequest(int Count = 1);
