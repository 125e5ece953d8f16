namespace FenneVik.Shared.Models;

/// <summary>
/// The envelope every gateway answer comes in. On failure Success is false, Data is absent and
/// Message says why.
/// </summary>
public record ApiResponse<T>(bool Success, T? Data, string? Message = null);
