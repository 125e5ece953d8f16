/*
 * Tests the toast and theme pieces of the UI core. ToastService is checked directly: its show
 * methods, add and remove events, timer expiry, manual removal and heavy concurrent use.
 * ToastContainer is rendered with bUnit over a NotificationService and a ToastService registered
 * as singletons. These tests check that toasts from either source appear with level styling and
 * leave on close, on their timers, or when raised from many threads. ThemeToggle is checked for a
 * click switching the theme and for rerendering when ThemeService changes elsewhere.
 */
using Bunit;
using FenneVik.Contracts.Services;
using Microsoft.Extensions.DependencyInjection;
using Solvilor.UI.Core.Components.Shared;
using Solvilor.UI.Core.Services;

namespace FenneVik.Tests.UICore;

public class ToastServiceTests
{
    [Theory]
    [InlineData(ToastLevel.Info)]
    [InlineData(ToastLevel.Success)]
    [InlineData(ToastLevel.Warning)]
    [InlineData(ToastLevel.Error)]
    public void Show_methods_list_the_toast_and_raise_it_with_their_level(ToastLevel level)
    {
        var service = new ToastService();
        Toast? raised = null;
        service.OnToastAdded += t => raised = t;
        // Each level maps to its own show method, with Error reached through the discard arm, so
        // the four cases call four different methods.
        Action<string> show = level switch
        {
            ToastLevel.Info => service.ShowInfo,
            ToastLevel.Success => service.ShowSuccess,
            ToastLevel.Warning => service.ShowWarning,
            _ => service.ShowError,
        };

        show("Saved");

        Assert.NotNull(raised);
        Assert.Equal(level, raised.Type);
        Assert.Equal("Saved", raised.Message);
        // Assert.Single requires exactly one listed toast, and Assert.Same checks that the event
        // carried that same instance.
        Assert.Same(raised, Assert.Single(service.Toasts));
    }

    [Fact]
    public async Task Toast_is_removed_after_the_timeout()
    {
        var service = new ToastService(defaultTimeoutMs: 50);
        // RunContinuationsAsynchronously keeps the awaiting test from resuming inline on the
        // thread that raises the removal event.
        var removed = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
        service.OnToastRemoved += id => removed.TrySetResult(id);

        service.ShowError("Failed");
        var id = service.Toasts[0].Id;

        // WaitAsync caps the wait at five seconds, so a removal that never fires fails the test
        // instead of hanging it.
        Assert.Equal(id, await removed.Task.WaitAsync(TimeSpan.FromSeconds(5)));
        Assert.Empty(service.Toasts);
    }

    [Fact]
    public async Task Toasts_shown_from_many_threads_are_all_listed_and_all_expire()
    {
        const int count = 2000;
        // A zero timeout makes toasts expire almost at once, so adding and removing race; eight
        // rounds of 2000 toasts give lost updates many chances to show.
        var service = new ToastService(defaultTimeoutMs: 0);
        for (var round = 0; round < 8; round++)
        {
            var removals = 0;
            var allRemoved = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            // Interlocked keeps the count exact when removal handlers run concurrently; the 2000th
            // removal completes the task.
            Action<string> removed = _ => { if (Interlocked.Increment(ref removals) == count) allRemoved.TrySetResult(); };
            service.OnToastRemoved += removed;

            Parallel.For(0, count, i => service.ShowInfo($"toast {i}"));

            await allRemoved.Task.WaitAsync(TimeSpan.FromSeconds(10));
            // The handler is unsubscribed so its counter does not also count removals from the
            // next round.
            service.OnToastRemoved -= removed;
            Assert.Empty(service.Toasts);
        }
    }

    [Fact]
    public void Remove_drops_only_that_toast_and_raises_removal()
    {
        var service = new ToastService();
        service.ShowInfo("first");
        service.ShowInfo("second");
        var removedIds = new List<string>();
        service.OnToastRemoved += removedIds.Add;
        var first = service.Toasts[0].Id;

        service.Remove(first);

        // Exactly one removal id, the first toast's, must have been raised.
        Assert.Equal([first], removedIds);
        Assert.Equal("second", Assert.Single(service.Toasts).Message);
    }
}

public class ToastContainerTests : BunitContext
{
    private readonly NotificationService _notifications = new();
    private readonly ToastService _toastService = new(defaultTimeoutMs: 300);

    public ToastContainerTests()
    {
        Services.AddSingleton<INotificationService>(_notifications);
        Services.AddSingleton(_toastService);
    }

    [Fact]
    public void Notification_toast_shows_with_title_and_style_and_close_button_removes_it()
    {
        var cut = Render<ToastContainer>();

        // A 60-second duration keeps this toast from expiring during the test, so only the close
        // button can remove it.
        _notifications.ShowToast("Could not save", ToastType.Error, durationMs: 60_000);

        // The toast arrives through an event and a rerender, so the assertion is retried until it
        // passes.
        cut.WaitForAssertion(() =>
        {
            var toast = cut.Find(".toast");
            Assert.Contains("border-danger", toast.ClassList);
            Assert.Equal("Error", toast.QuerySelector(".toast-header strong")!.TextContent);
            Assert.Equal("Could not save", toast.QuerySelector(".toast-body")!.TextContent);
        });

        cut.Find(".toast .btn-close").Click();

        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".toast")));
    }

    [Fact]
    public void Toasts_from_both_sources_show_and_expire_on_their_timers()
    {
        var cut = Render<ToastContainer>();

        _toastService.ShowSuccess("Profile saved");
        _notifications.ShowToast("Heads up", ToastType.Warning, durationMs: 300);

        cut.WaitForAssertion(() =>
        {
            Assert.Equal("Profile saved", cut.Find(".toast.border-success .toast-body").TextContent);
            Assert.Equal("Heads up", cut.Find(".toast.border-warning .toast-body").TextContent);
        });
        // The five-second wait covers the 300 ms timers of both toasts.
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".toast")), TimeSpan.FromSeconds(5));
    }

    [Fact]
    public void Toasts_raised_and_expiring_on_other_threads_all_leave_the_stack()
    {
        var cut = Render<ToastContainer>();

        for (var round = 0; round < 10; round++)
        {
            Parallel.For(0, 40, i =>
            {
                // Durations of i % 3 give 0, 1 or 2 ms, so expiry races with adding; every tenth
                // index also shows a ToastService toast with its 300 ms timeout.
                _notifications.ShowToast($"note {i}", ToastType.Info, durationMs: i % 3);
                if (i % 10 == 0) _toastService.ShowInfo($"toast {i}");
            });

            // Each round must empty the stack before the next round starts.
            cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".toast")), TimeSpan.FromSeconds(5));
        }
    }
}

public class ThemeToggleTests : BunitContext
{
    [Fact]
    public void Click_switches_light_to_dark_and_external_change_rerenders()
    {
        var theme = new ThemeService();
        Services.AddSingleton(theme);
        var cut = Render<ThemeToggle>();
        Assert.Equal("Light", cut.Find("button").TextContent.Trim());

        cut.Find("button").Click();

        Assert.Equal("dark", theme.CurrentTheme);
        Assert.Equal("Dark", cut.Find("button").TextContent.Trim());
        Assert.Contains("bi-moon-stars-fill", cut.Find("button span").ClassList);

        // The theme is changed outside the component, so the test waits for the component to
        // rerender on its own.
        theme.SetTheme("light");

        cut.WaitForAssertion(() => Assert.Equal("Light", cut.Find("button").TextContent.Trim()));
    }
}
