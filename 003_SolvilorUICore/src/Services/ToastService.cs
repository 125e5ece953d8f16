namespace Solvilor.UI.Core.Services;

/// <summary>
/// Manages toast notification state and display logic.
/// </summary>
public class ToastService
{
    private readonly List<Toast> _toasts = new();
    private readonly int _defaultTimeoutMs;

    public ToastService(int defaultTimeoutMs = 5000)
    {
        _defaultTimeoutMs = defaultTimeoutMs;
    }

    /// <summary>
    /// A copy taken under the lock, since the timed removals change the list on pool threads.
    /// </summary>
    public IReadOnlyList<Toast> Toasts { get { lock (_toasts) return _toasts.ToList(); } }

    public event Action<Toast>? OnToastAdded;
    public event Action<string>? OnToastRemoved;

    public void ShowSuccess(string message) => AddToast(message, ToastLevel.Success);
    public void ShowError(string message) => AddToast(message, ToastLevel.Error);
    public void ShowInfo(string message) => AddToast(message, ToastLevel.Info);
    public void ShowWarning(string message) => AddToast(message, ToastLevel.Warning);

    public void Remove(string id)
    {
        // Removing an unknown id is harmless, but OnToastRemoved still fires for it.
        lock (_toasts) _toasts.RemoveAll(t => t.Id == id);
        OnToastRemoved?.Invoke(id);
    }

    private void AddToast(string message, ToastLevel type)
    {
        var toast = new Toast(
            Id: Guid.NewGuid().ToString("N"),
            Message: message,
            Type: type,
            CreatedAt: DateTimeOffset.UtcNow
        );

        lock (_toasts) _toasts.Add(toast);
        OnToastAdded?.Invoke(toast);

        // Schedule removal
        _ = Task.Delay(_defaultTimeoutMs).ContinueWith(_ =>
        {
            // If the toast was already removed by hand, this is a no-op but the removal event
            // fires a second time. It runs on a pool thread, so the list is locked and subscribers
            // that render must switch to their own context.
            lock (_toasts) _toasts.RemoveAll(t => t.Id == toast.Id);
            OnToastRemoved?.Invoke(toast.Id);
        });
    }
}

public enum ToastLevel
{
    Info,
    Success,
    Warning,
    Error
}
