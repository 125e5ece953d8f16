/*
 * Implements INotificationService by wrapping each message in a ToastNotification with a fresh
 * 32-hex-digit id and raising OnToastAdded. If nothing is subscribed, the toast is simply dropped.
 */
using FenneVik.Contracts.Services;

namespace Solvilor.UI.Core.Services;

public class NotificationService : INotificationService
{
    public event Action<ToastNotification>? OnToastAdded;

    public void ShowToast(string message, ToastType type = ToastType.Info, int durationMs = 5000)
    {
        var toast = new ToastNotification(
            Id: Guid.NewGuid().ToString("N"),
            Message: message,
            Type: type,
            DurationMs: durationMs
        );

        OnToastAdded?.Invoke(toast);
    }
}
