using FenneVik.Shared.DTOs;

namespace FenneVik.Contracts.Services;

/// <summary>
/// Record equality compares all four members, so distinct Ids keep otherwise identical toasts
/// unequal.
/// </summary>
public record ToastNotification(
    string Id,
    string Message,
    ToastType Type,
    int DurationMs
);
