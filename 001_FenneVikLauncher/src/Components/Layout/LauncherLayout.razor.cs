/*
 * Builds the launcher's window frame as a hand-written Blazor layout: a custom top bar with user
 * info and window buttons, a sidebar of navigation links, and a content area that hosts the routed
 * page under an optional update banner. On initialization it reads the current user, the app
 * version and any available update. It subscribes to auth and download-progress events so the
 * frame re-renders when either changes. The top bar's buttons and drag strip reach through the
 * first MAUI window to its WinUI window to minimize, maximize, close or move it. Dispose removes
 * both event subscriptions.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Solvilor.UI.Core.Components.Shared;
using FenneVik.Contracts.Auth;
using FenneVik.Launcher.Services;
using FenneVik.Shared.DTOs.Auth;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Maui.Controls;
using Microsoft.UI.Windowing;
using WinRT.Interop;
using Window = Microsoft.Maui.Controls.Window;

namespace FenneVik.Launcher.Components.Layout
{
    public class LauncherLayout : LayoutComponentBase, IDisposable
    {
        /// <summary>
        /// Added as a bare attribute on every element built here and also written literally inside
        /// the raw markup strings, so both copies must stay identical for styles keyed to this
        /// attribute to match.
        /// </summary>
        private const string ScopeId = "b-gffmm5hcd6";

        [Inject] private NavigationManager Navigation { get; set; } = default!;
        [Inject] private LauncherUpdateService UpdateService { get; set; } = default!;
        [Inject] private IAuthService AuthService { get; set; } = default!;
        [Inject] private IAuthStateProvider AuthState { get; set; } = default!;

        private UserInfo? _currentUser;
        /// <summary>
        /// Shown in the sidebar as "v1.0.0" until OnInitializedAsync replaces it with the value
        /// from the update service.
        /// </summary>
        private string _currentVersion = "1.0.0";
        /// <summary>
        /// Non-null only after the update check returns info; while it is null, RenderContent draws
        /// no banner at all.
        /// </summary>
        private LauncherUpdateInfo? _updateInfo;
        /// <summary>
        /// Holds the message of the last failed ApplyUpdate; it is cleared at the start of each
        /// attempt and shown beside the Update Now button.
        /// </summary>
        private string? _updateError;

        /// <summary>
        /// Imported so OnTopbarMouseDown can pass a synthetic caption press straight to the window.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern nint SendMessage(nint hWnd, uint msg, nint wParam, nint lParam);

        /// <summary>
        /// The top bar sits above a body div that holds the sidebar and content, all inside the
        /// root div. The toast container is emitted after the root div as its sibling, outside the
        /// body's layout. Each section is wrapped in its own region so its helper can number its
        /// frames from zero without clashing with this method's numbers.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "launcher-root");
            builder.AddAttribute(2, ScopeId);

            builder.OpenRegion(3);
            RenderTopbar(builder);
            builder.CloseRegion();

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "launcher-body");
            builder.AddAttribute(6, ScopeId);

            builder.OpenRegion(7);
            RenderSidebar(builder);
            builder.CloseRegion();

            builder.OpenRegion(8);
            RenderContent(builder);
            builder.CloseRegion();

            builder.CloseElement();
            builder.CloseElement();

            builder.OpenComponent<ToastContainer>(9);
            builder.CloseComponent();
        }

        private void RenderTopbar(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "launcher-topbar");
            builder.AddAttribute(2, ScopeId);
            builder.AddMarkupContent(3,
                "<div class=\"topbar-left\" b-gffmm5hcd6><span class=\"topbar-brand\" b-gffmm5hcd6>Solvilor Launcher</span></div>\n");
            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "topbar-drag-region");
            // A press on this strip is handed to Windows as a title-bar press, which lets the user
            // drag the window by it.
            builder.AddAttribute(24, "onmousedown", EventCallback.Factory.Create<MouseEventArgs>(this, OnTopbarMouseDown));
            builder.AddAttribute(25, ScopeId);
            builder.CloseElement();

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "topbar-right");
            builder.AddAttribute(6, ScopeId);
            // The user name and sign-out button appear only while a user is known; the window
            // buttons below render either way.
            if (_currentUser != null)
            {
                builder.OpenElement(7, "div");
                builder.AddAttribute(8, "class", "topbar-user");
                builder.AddAttribute(9, ScopeId);
                builder.AddMarkupContent(10, "<i class=\"bi bi-person-circle\" b-gffmm5hcd6></i>\n");

                builder.OpenElement(11, "span");
                builder.AddAttribute(12, "class", "topbar-username");
                builder.AddAttribute(13, ScopeId);
                // A null DisplayName falls back to Username; an empty DisplayName is shown as
                // empty.
                builder.AddContent(14, _currentUser.DisplayName ?? _currentUser.Username);
                builder.CloseElement();

                builder.AddMarkupContent(15, "\n");

                builder.OpenElement(16, "button");
                builder.AddAttribute(17, "class", "btn-topbar-action");
                builder.AddAttribute(18, "title", "Sign Out");
                builder.AddAttribute(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnLogoutClicked));
                builder.AddAttribute(20, ScopeId);
                builder.AddMarkupContent(21, "<i class=\"bi bi-box-arrow-right\" b-gffmm5hcd6></i>");
                builder.CloseElement();

                builder.CloseElement();
            }

            // The window controls show signed in or out; the system caption buttons are hidden.
            builder.OpenRegion(26);
            RenderWindowButton(builder, "Minimize", "bi-dash-lg", OnMinimizeClicked);
            builder.CloseRegion();

            builder.OpenRegion(27);
            RenderWindowButton(builder, "Maximize", "bi-square", OnMaximizeClicked);
            builder.CloseRegion();

            builder.OpenRegion(28);
            RenderWindowButton(builder, "Close", "bi-x-lg", OnCloseClicked);
            builder.CloseRegion();
            builder.CloseElement();

            builder.CloseElement();
        }

        /// <summary>
        /// Wraps the plain Action in an EventCallback bound to this component, so the layout
        /// re-renders after the click handler runs. The icon class is spliced into the raw markup
        /// together with the scope attribute.
        /// </summary>
        private void RenderWindowButton(RenderTreeBuilder builder, string title, string icon, Action onClick)
        {
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "class", "btn-topbar-action");
            builder.AddAttribute(2, "title", title);
            builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
            builder.AddAttribute(4, ScopeId);
            builder.AddMarkupContent(5, $"<i class=\"bi {icon}\" {ScopeId}></i>");
            builder.CloseElement();
        }

        private void RenderSidebar(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "nav");
            builder.AddAttribute(1, "class", "launcher-sidebar");
            builder.AddAttribute(2, ScopeId);

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "sidebar-brand");
            // The brand block acts as a home link by calling NavigationManager directly rather
            // than rendering an anchor.
            builder.AddAttribute(5, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Navigation.NavigateTo("/")));
            builder.AddAttribute(6, ScopeId);
            builder.AddMarkupContent(7,
                "<div class=\"brand-icon\" b-gffmm5hcd6><i class=\"bi bi-diamond-fill\" b-gffmm5hcd6></i></div>\n" +
                "<span class=\"brand-text\" b-gffmm5hcd6>SOLVILOR</span>");
            builder.CloseElement();

            builder.OpenElement(8, "ul");
            builder.AddAttribute(9, "class", "sidebar-nav");
            builder.AddAttribute(10, ScopeId);

            builder.OpenRegion(11);
            // Home uses NavLinkMatch.All so it is active only on the root URL. The others use
            // Prefix, so a page such as library/x still highlights Library. The empty href
            // resolves to the base URI.
            RenderNavItem(builder, "", "bi-house-fill", "Home", NavLinkMatch.All);
            builder.CloseRegion();

            builder.OpenRegion(12);
            RenderNavItem(builder, "library", "bi-collection-fill", "Library", NavLinkMatch.Prefix);
            builder.CloseRegion();

            builder.OpenRegion(13);
            RenderNavItem(builder, "news", "bi-newspaper", "News", NavLinkMatch.Prefix);
            builder.CloseRegion();

            builder.OpenRegion(14);
            RenderNavItem(builder, "settings", "bi-gear-fill", "Settings", NavLinkMatch.Prefix);
            builder.CloseRegion();

            builder.CloseElement();

            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "sidebar-footer");
            builder.AddAttribute(17, ScopeId);
            // Signed-in users get a fixed Online indicator; otherwise a NavLink to the login page
            // takes its place.
            if (_currentUser != null)
            {
                builder.AddMarkupContent(18,
                    "<div class=\"user-status\" b-gffmm5hcd6><span class=\"status-dot online\" b-gffmm5hcd6></span>\n" +
                    "<span class=\"status-text\" b-gffmm5hcd6>Online</span></div>");
            }
            else
            {
                builder.OpenComponent<NavLink>(19);
                builder.AddComponentParameter(20, "class", "nav-link login-link");
                builder.AddComponentParameter(21, "href", "login");
                // ChildContent is passed as a RenderFragment, so the icon and label render inside
                // the link's anchor.
                builder.AddComponentParameter(22, "ChildContent", (RenderFragment)(content =>
                {
                    content.AddMarkupContent(0, "<i class=\"bi bi-box-arrow-in-right\" b-gffmm5hcd6></i>\n");
                    content.AddMarkupContent(1, "<span b-gffmm5hcd6>Sign In</span>");
                }));
                builder.CloseComponent();
            }

            builder.OpenElement(23, "div");
            builder.AddAttribute(24, "class", "sidebar-version");
            builder.AddAttribute(25, ScopeId);
            builder.OpenElement(26, "span");
            builder.AddAttribute(27, ScopeId);
            builder.AddContent(28, "v");
            builder.AddContent(29, _currentVersion);
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();

            builder.CloseElement();
        }

        /// <summary>
        /// Static because it touches no instance state. Each call emits one list item holding a
        /// NavLink whose content is the icon and label written as raw markup.
        /// </summary>
        private static void RenderNavItem(RenderTreeBuilder builder, string href, string icon, string text, NavLinkMatch match)
        {
            builder.OpenElement(0, "li");
            builder.AddAttribute(1, "class", "nav-item");
            builder.AddAttribute(2, ScopeId);
            builder.OpenComponent<NavLink>(3);
            builder.AddComponentParameter(4, "class", "nav-link");
            builder.AddComponentParameter(5, "href", href);
            builder.AddComponentParameter(6, "Match", match);
            builder.AddComponentParameter(7, "ChildContent", (RenderFragment)(content =>
            {
                content.AddMarkupContent(0, $"<i class=\"bi {icon}\" {ScopeId}></i>\n");
                content.AddMarkupContent(1, $"<span {ScopeId}>{text}</span>");
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }

        private void RenderContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "main");
            builder.AddAttribute(1, "class", "launcher-content");
            builder.AddAttribute(2, ScopeId);

            // The banner shows only when an update was found. While the service reports a download
            // it shows live progress; otherwise it shows the version, any last error and the
            // Update Now button.
            if (_updateInfo != null)
            {
                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "class", "alert alert-info d-flex align-items-center mb-0 rounded-0 border-0");
                builder.AddAttribute(5, "style", "background: linear-gradient(90deg, #0d6efd22, #0d6efd11);");
                builder.AddAttribute(6, ScopeId);

                // IsDownloading and DownloadProgress are read on every render, and the progress
                // events are what trigger those renders.
                if (UpdateService.IsDownloading)
                {
                    builder.OpenElement(7, "div");
                    builder.AddAttribute(8, "class", "d-flex align-items-center w-100");
                    builder.AddAttribute(9, ScopeId);
                    builder.AddMarkupContent(10, "<span class=\"spinner-border spinner-border-sm me-2\" b-gffmm5hcd6></span>\n");

                    builder.OpenElement(11, "span");
                    builder.AddAttribute(12, ScopeId);
                    builder.AddContent(13, "Updating to ");
                    builder.OpenElement(14, "strong");
                    builder.AddAttribute(15, ScopeId);
                    builder.AddContent(16, "v");
                    builder.AddContent(17, _updateInfo.LatestVersion);
                    builder.CloseElement();
                    builder.AddContent(18, "...");
                    builder.CloseElement();

                    builder.OpenElement(19, "div");
                    builder.AddAttribute(20, "class", "progress ms-3 flex-grow-1");
                    builder.AddAttribute(21, "style", "height: 8px;");
                    builder.AddAttribute(22, ScopeId);
                    builder.OpenElement(23, "div");
                    builder.AddAttribute(24, "class", "progress-bar");
                    // The bar width uses the invariant culture so the CSS always gets a dot as
                    // decimal separator. The label below uses "F0" under the current culture. For
                    // example, a progress of 42.7 gives width: 42.7% and a label of 43%.
                    builder.AddAttribute(25, "style", "width: " + UpdateService.DownloadProgress.ToString(CultureInfo.InvariantCulture) + "%");
                    builder.AddAttribute(26, ScopeId);
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.OpenElement(27, "small");
                    builder.AddAttribute(28, "class", "ms-2");
                    builder.AddAttribute(29, ScopeId);
                    builder.AddContent(30, UpdateService.DownloadProgress.ToString("F0"));
                    builder.AddContent(31, "%");
                    builder.CloseElement();

                    builder.CloseElement();
                }
                else
                {
                    builder.AddMarkupContent(32, "<i class=\"bi bi-arrow-repeat me-2\" b-gffmm5hcd6></i>\n");

                    builder.OpenElement(33, "span");
                    builder.AddAttribute(34, ScopeId);
                    builder.AddContent(35, "Launcher update available: ");
                    builder.OpenElement(36, "strong");
                    builder.AddAttribute(37, ScopeId);
                    builder.AddContent(38, "v");
                    builder.AddContent(39, _updateInfo.LatestVersion);
                    builder.CloseElement();
                    builder.CloseElement();

                    if (_updateError != null)
                    {
                        builder.OpenElement(40, "span");
                        builder.AddAttribute(41, "class", "text-danger ms-2 small");
                        builder.AddAttribute(42, ScopeId);
                        builder.AddContent(43, _updateError);
                        builder.CloseElement();
                    }

                    builder.OpenElement(44, "button");
                    builder.AddAttribute(45, "class", "btn btn-sm btn-primary ms-auto");
                    builder.AddAttribute(46, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ApplyUpdate));
                    builder.AddAttribute(47, ScopeId);
                    builder.AddMarkupContent(48, "<i class=\"bi bi-download me-1\" b-gffmm5hcd6></i>Update Now\n");
                    builder.CloseElement();
                }

                builder.CloseElement();
            }

            // The routed page renders inside main, below the banner when there is one.
            builder.AddContent(49, Body);
            builder.CloseElement();
        }

        /// <summary>
        /// Blazor renders once at the first incomplete await, so the first frame may show no user
        /// and the default version. The progress handler is attached before the update check runs,
        /// and Dispose detaches both handlers added here.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            _currentUser = await AuthState.GetCurrentUserAsync();
            AuthState.AuthenticationStateChanged += OnAuthChanged;
            _currentVersion = await UpdateService.GetCurrentVersionAsync();

            UpdateService.OnUpdateProgressChanged += OnUpdateProgressChanged;

            _updateInfo = await UpdateService.CheckForUpdateAsync();
        }

        /// <summary>
        /// Progress events may be raised off the renderer's thread, so the re-render is marshalled
        /// through InvokeAsync; the returned task is not awaited.
        /// </summary>
        private void OnUpdateProgressChanged() => InvokeAsync(StateHasChanged);

        /// <summary>
        /// Receives the new user, or null on sign-out, and re-renders through InvokeAsync for the
        /// same threading reason as the progress handler.
        /// </summary>
        private void OnAuthChanged(UserInfo? user)
        {
            _currentUser = user;
            InvokeAsync(StateHasChanged);
        }

        private void OnMinimizeClicked()
        {
            var nativeWindow = GetNativeWindow();
            if (nativeWindow != null)
            {
                // The as-cast yields null for any presenter that is not an OverlappedPresenter, so
                // such a window ignores the click, as does a missing native window.
                var presenter = nativeWindow.AppWindow.Presenter as OverlappedPresenter;
                presenter?.Minimize();
            }
        }

        private void OnMaximizeClicked()
        {
            var nativeWindow = GetNativeWindow();
            if (nativeWindow != null)
            {
                var presenter = nativeWindow.AppWindow.Presenter as OverlappedPresenter;
                // The button toggles: a maximized window is restored, and any other state,
                // minimized included, is maximized.
                if (presenter != null && presenter.State == OverlappedPresenterState.Maximized)
                    presenter.Restore();
                else
                    presenter?.Maximize();
            }
        }

        private void OnCloseClicked()
        {
            // Closes the window at index zero of the application's window list, which
            // GetNativeWindow also treats as the launcher window.
            var window = Application.Current?.Windows[0];
            if (window != null)
                Application.Current?.CloseWindow(window);
        }

        /// <summary>
        /// The local user is cleared before the auth state is notified. It then navigates to /login
        /// with forceLoad set, so the app reloads instead of changing route client-side. Any
        /// exception is swallowed; if LogoutAsync throws, nothing changes on screen.
        /// </summary>
        private async Task OnLogoutClicked()
        {
            try
            {
                await AuthService.LogoutAsync();
                _currentUser = null;
                await AuthState.NotifyAuthenticationStateChangedAsync();
                Navigation.NavigateTo("/login", true);
            }
            catch { }
        }

        private void OnTopbarMouseDown()
        {
            try
            {
                var nativeWindow = GetNativeWindow();
                if (nativeWindow != null)
                {
                    var hwnd = WindowNative.GetWindowHandle(nativeWindow);
                    // Telling Windows the left button went down on the caption makes it run its
                    // usual window-drag handling from the current cursor position. Any failure is
                    // ignored, so a drag attempt never surfaces an error.
                    SendMessage(hwnd, 0xA1 /* WM_NCLBUTTONDOWN */, 0x2 /* HTCAPTION */, 0);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns null when there is no application, no window, no handler yet, or a platform view
        /// that is not a WinUI window; the window button handlers treat null as nothing to do.
        /// </summary>
        private static Microsoft.UI.Xaml.Window? GetNativeWindow()
        {
            var mauiWindow = Application.Current?.Windows.FirstOrDefault();
            return mauiWindow?.Handler?.PlatformView as Microsoft.UI.Xaml.Window;
        }

        /// <summary>
        /// Success needs no re-render here, because the progress events and the EventCallback's own
        /// re-render after the task completes update the banner. On failure the message is kept for
        /// the banner and a re-render is requested.
        /// </summary>
        private async Task ApplyUpdate()
        {
            _updateError = null;
            try
            {
                await UpdateService.DownloadAndApplyUpdateAsync();
            }
            catch (Exception ex)
            {
                _updateError = ex.Message;
                await InvokeAsync(StateHasChanged);
            }
        }

        /// <summary>
        /// Removing the handlers stops the services from holding a reference to this layout and
        /// from triggering renders after it is gone. Removing a handler that was never added does
        /// nothing, so this holds even if initialization failed part-way.
        /// </summary>
        public void Dispose()
        {
            AuthState.AuthenticationStateChanged -= OnAuthChanged;
            UpdateService.OnUpdateProgressChanged -= OnUpdateProgressChanged;
        }
    }
}
