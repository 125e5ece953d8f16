/*
 * Declares a toast contract: a ShowToast call and an OnToastAdded event that carries
 * ToastNotification records.
 */
namespace FenneVik.Contracts.Services;

/// <summary>
/// DurationMs defaults to 5000, the same default ShowToast uses.
/// </summary>
public record ToastNotification(
    string Id,
    string Message,
    ToastType Type,
    int DurationMs = 5000);

public interface INotificationService
{
    void ShowToast(string message, ToastType type = ToastType.Info, int durationMs = 5000);
    event Action<ToastNotification> OnToastAdded;
}
