/*
 * Shows toasts from two sources in one stack fixed to a corner of the page. Toasts from
 * INotificationService are added on its event, and the component itself drops them after their
 * DurationMs. ToastService toasts are added and removed only through that service's events or a
 * click on their close button. Both kinds become UnifiedToast entries in _toasts, which the render
 * loop draws with styling chosen by type. Handlers are attached in OnInitialized and detached in
 * Dispose.
 */
using FenneVik.Contracts.Services;
using Solvilor.UI.Core.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Solvilor.UI.Core.Components.Shared;

public class ToastContainer : ComponentBase, IDisposable
{
    [Inject]
    private ToastService ToastService { get; set; } = null!;

    [Inject]
    private INotificationService NotificationService { get; set; } = null!;

    /// <summary>
    /// Insertion order is display order, so the newest toast sits at the bottom. Each RemoveAll
    /// call removes every entry with a matching Id.
    /// </summary>
    private List<UnifiedToast> _toasts = [];

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "position-fixed top-0 end-0 p-3");
        // The container ignores pointer events so the page beneath stays clickable around the
        // stack; each toast turns them back on with pointer-events: auto.
        builder.AddAttribute(2, "style", "z-index: 9999; pointer-events: none;");

        // No key is set, so the renderer matches toasts by position in the list.
        foreach (var toast in _toasts)
        {
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "toast show mb-2 shadow " + GetToastBorderClass(toast.Type));
            builder.AddAttribute(5, "role", "alert");
            builder.AddAttribute(6, "style", "pointer-events: auto; min-width: 280px;");

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "toast-header " + GetToastHeaderClass(toast.Type));

            builder.OpenElement(9, "span");
            builder.AddAttribute(10, "class", "bi " + GetToastIcon(toast.Type) + " me-2");
            builder.CloseElement();
            builder.AddMarkupContent(11, "\r\n                ");

            builder.OpenElement(12, "strong");
            builder.AddAttribute(13, "class", "me-auto");
            builder.AddContent(14, GetToastTitle(toast.Type));
            builder.CloseElement();
            builder.AddMarkupContent(15, "\r\n                ");

            builder.OpenElement(16, "button");
            builder.AddAttribute(17, "type", "button");
            builder.AddAttribute(18, "class", "btn-close btn-close-white");
            // The lambda captures this iteration's toast, so each close button dismisses its own
            // Id.
            builder.AddAttribute(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DismissToast(toast.Id)));
            builder.CloseElement();

            builder.CloseElement();
            builder.AddMarkupContent(20, "\r\n            ");

            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "toast-body");
            builder.AddContent(23, toast.Message);
            builder.CloseElement();

            builder.CloseElement();
        }

        builder.CloseElement();
    }

    protected override void OnInitialized()
    {
        NotificationService.OnToastAdded += HandleNotificationToast;
        ToastService.OnToastAdded += HandleToastServiceToast;
        ToastService.OnToastRemoved += HandleToastServiceRemoved;
    }

    private void HandleNotificationToast(ToastNotification toast)
    {
        // Handlers can be raised off the renderer's context, so _toasts changes and re-renders
        // go through InvokeAsync, where the render enumerates it.
        InvokeAsync(() => { _toasts.Add(new UnifiedToast(toast.Id, toast.Message, toast.Type)); StateHasChanged(); });

        // The timer is fire-and-forget. With a DurationMs of 5000, for example, the removal runs
        // about five seconds after the event; if the user has already dismissed the toast,
        // RemoveAll finds nothing.
        _ = Task.Delay(toast.DurationMs).ContinueWith(_ =>
        {
            // This runs on a thread-pool continuation, so it changes _toasts inside InvokeAsync.
            InvokeAsync(() => { _toasts.RemoveAll(t => t.Id == toast.Id); StateHasChanged(); });
        });
    }

    private void HandleToastServiceToast(Toast toast)
    {
        // Any ToastLevel other than Success, Warning or Error is shown as Info.
        var type = toast.Type switch
        {
            ToastLevel.Success => ToastType.Success,
            ToastLevel.Warning => ToastType.Warning,
            ToastLevel.Error => ToastType.Error,
            _ => ToastType.Info
        };
        InvokeAsync(() => { _toasts.Add(new UnifiedToast(toast.Id, toast.Message, type)); StateHasChanged(); });
    }

    /// <summary>
    /// An Id that is not in the list leaves it unchanged.
    /// </summary>
    private void HandleToastServiceRemoved(string id)
    {
        InvokeAsync(() => { _toasts.RemoveAll(t => t.Id == id); StateHasChanged(); });
    }

    /// <summary>
    /// Called from the close button's click callback, which runs in the renderer's context and
    /// re-renders afterwards, so it changes _toasts directly. It also passes the Id to
    /// ToastService.Remove, for both kinds of toast.
    /// </summary>
    private void DismissToast(string id)
    {
        _toasts.RemoveAll(t => t.Id == id);
        ToastService.Remove(id);
    }

    /// <summary>
    /// This and the three helpers below share one mapping: three named types, and a default arm
    /// that styles anything else as info.
    /// </summary>
    private static string GetToastBorderClass(ToastType type) => type switch
    {
        ToastType.Success => "border-success",
        ToastType.Warning => "border-warning",
        ToastType.Error => "border-danger",
        _ => "border-info"
    };

    private static string GetToastHeaderClass(ToastType type) => type switch
    {
        ToastType.Success => "bg-success text-white",
        ToastType.Warning => "bg-warning text-dark",
        ToastType.Error => "bg-danger text-white",
        _ => "bg-info text-white"
    };

    private static string GetToastIcon(ToastType type) => type switch
    {
        ToastType.Success => "bi-check-circle-fill",
        ToastType.Warning => "bi-exclamation-triangle-fill",
        ToastType.Error => "bi-x-circle-fill",
        _ => "bi-info-circle-fill"
    };

    private static string GetToastTitle(ToastType type) => type switch
    {
        ToastType.Success => "Success",
        ToastType.Warning => "Warning",
        ToastType.Error => "Error",
        _ => "Info"
    };

    // Unified toast model used internally by ToastContainer
    private readonly record struct UnifiedToast(string Id, string Message, ToastType Type);

    /// <summary>
    /// Detaches the three handlers attached in OnInitialized so that the services stop calling into
    /// this component once it is disposed.
    /// </summary>
    public void Dispose()
    {
        NotificationService.OnToastAdded -= HandleNotificationToast;
        ToastService.OnToastAdded -= HandleToastServiceToast;
        ToastService.OnToastRemoved -= HandleToastServiceRemoved;
    }
}
