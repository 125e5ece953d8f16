/*
 * Renders the launcher's home page by hand through a RenderTreeBuilder: a sign-in prompt when no
 * user is known, a spinner while data loads, and otherwise a games column beside a news column.
 * OnInitializedAsync reads the current user, subscribes to authentication changes and, for a
 * signed-in user, calls LoadDataAsync, which fills the game, install and news lists and re-renders
 * around the load. The render methods only read those lists: the first game becomes the hero, the
 * rest become cards, and install records decide whether a game offers Play or Install. Launch,
 * download and catalog failures surface as error toasts. Dispose removes the authentication
 * handler added at initialization.
 */
using FenneVik.Shared.DTOs.Auth;
using FenneVik.Shared.DTOs.Launcher;
using FenneVik.Shared.DTOs.Social;
using FenneVik.Shared.Enums;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace FenneVik.Launcher.Components.Pages;

/// <summary>
/// The page answers the root URL and is wrapped in LauncherLayout, so it is the first screen the
/// launcher shows.
/// </summary>
[Route("/")]
[Layout(typeof(FenneVik.Launcher.Components.Layout.LauncherLayout))]
public class LauncherHome : ComponentBase, IDisposable
{
    /// <summary>
    /// The framework sets [Inject] properties before OnInitializedAsync runs, so the null!
    /// initializers only silence nullable warnings; the services are not usable from a constructor.
    /// </summary>
    [Inject] private NavigationManager Navigation { get; set; } = null!;
    [Inject] private FenneVik.Contracts.Auth.IAuthStateProvider AuthState { get; set; } = null!;
    [Inject] private FenneVik.Contracts.Services.IPatchService PatchService { get; set; } = null!;
    [Inject] private FenneVik.Contracts.Services.ISocialService Social { get; set; } = null!;
    [Inject] private FenneVik.Contracts.Services.IGameCatalogService GameCatalog { get; set; } = null!;
    [Inject] private FenneVik.Contracts.Services.INotificationService Notifications { get; set; } = null!;

    /// <summary>
    /// The catalog order of this list decides the layout, because FeaturedGame and OtherGames are
    /// both taken from it.
    /// </summary>
    private List<GameTitle> _games = new();
    /// <summary>
    /// Read only through GetInstallInfo; a game counts as installed when any entry here has the
    /// same GameId.
    /// </summary>
    private List<LocalGameInstall> _installs = new();
    private List<NewsPostSummaryDto> _newsPosts = new();
    private UserInfo? _currentUser;
    /// <summary>
    /// Starts true and is cleared in OnInitializedAsync or in LoadDataAsync's finally block.
    /// </summary>
    private bool _isLoading = true;

    /// <summary>
    /// The first game in the catalog order is the featured one, and OtherGames holds the rest.
    /// With a single game, the "Your Games" grid is empty. With no games, the hero is omitted and
    /// only the empty grid heading shows.
    /// </summary>
    private GameTitle? FeaturedGame => _games.FirstOrDefault();
    /// <summary>
    /// Builds a new list on each access; it is read once per render, in RenderGamesColumn.
    /// </summary>
    private List<GameTitle> OtherGames => _games.Skip(1).ToList();

    /// <summary>
    /// Sequence numbers are constants tied to each place in the code, which lets Blazor's diff
    /// match frames between renders. Each helper keeps its own range: 10–19 for the prompt, 20–55
    /// for the games column, 60–100 for a card, 110–116 for news, 120–142 for a news card, and 200
    /// for the styles. Calls made inside a loop reuse the same numbers on each pass.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "launcher-home");

        // The user check comes before the loading check, so a signed-out visitor sees the prompt
        // even while _isLoading is still true. This covers the first render, which happens before
        // GetCurrentUserAsync returns.
        if (_currentUser == null)
        {
            RenderLoginPrompt(builder);
        }
        else if (_isLoading)
        {
            builder.AddMarkupContent(2,
                "<div class=\"d-flex justify-content-center align-items-center\" style=\"min-height: 400px;\">" +
                "<div class=\"spinner-border text-primary\" role=\"status\">" +
                "<span class=\"visually-hidden\">Loading...</span>" +
                "</div></div>");
        }
        else
        {
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "row g-4");
            RenderGamesColumn(builder);
            RenderNewsColumn(builder);
            builder.CloseElement();
        }

        builder.CloseElement();
        // Added after the root div has closed, so the style block is a sibling of it. The text is
        // the same on every render, so the diff finds nothing to update after the first one.
        builder.AddMarkupContent(200, PageStyles);
    }

    private void RenderLoginPrompt(RenderTreeBuilder builder)
    {
        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "login-prompt");
        builder.OpenElement(12, "div");
        builder.AddAttribute(13, "class", "login-prompt-content");
        builder.AddMarkupContent(14,
            "<i class=\"bi bi-diamond-fill login-icon\"></i>" +
            "<h2>Welcome to Solvilor</h2>" +
            "<p class=\"text-muted\">Sign in to access your game library, track updates, and stay connected.</p>");
        builder.OpenElement(15, "button");
        builder.AddAttribute(16, "class", "btn btn-primary btn-lg");
        // An EventCallback created with this as its receiver re-renders the component after the
        // handler runs. Here the handler only navigates.
        builder.AddAttribute(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Navigation.NavigateTo("/login")));
        builder.AddMarkupContent(18, "<i class=\"bi bi-box-arrow-in-right me-2\"></i>Sign In");
        builder.CloseElement();
        // A plain link rather than a button, so the browser's own navigation handles the register
        // route.
        builder.AddMarkupContent(19, "<div class=\"mt-3\"><a href=\"/register\" class=\"text-muted small\">Don't have an account? Register</a></div>");
        builder.CloseElement();
        builder.CloseElement();
    }

    private void RenderGamesColumn(RenderTreeBuilder builder)
    {
        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "class", "col-lg-8");

        // Featured game hero section
        var featured = FeaturedGame;
        if (featured != null)
        {
            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "featured-hero mb-4");
            // The lambda captures the local featured, so a later reload of _games does not change
            // which id an already rendered handler uses.
            builder.AddAttribute(24, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigateToGame(featured.GameId)));
            // An empty string leaves the hero's stylesheet gradient in place. A URL adds an inline
            // background that overrides it.
            builder.AddAttribute(25, "style", GetHeroBackgroundStyle(featured.HeaderImageUrl));

            builder.OpenElement(26, "div");
            builder.AddAttribute(27, "class", "featured-overlay");

            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "featured-badge");
            // The Early Access and Coming Soon badges are checked separately, so a game flagged
            // both ways shows both badges.
            if (featured.ReleaseInfo.IsEarlyAccess)
            {
                builder.AddMarkupContent(30, "<span class=\"badge bg-warning text-dark\">Early Access</span>");
            }
            if (featured.ReleaseInfo.IsComingSoon)
            {
                builder.AddMarkupContent(31, "<span class=\"badge bg-info\">Coming Soon</span>");
            }
            builder.CloseElement();

            builder.OpenElement(32, "div");
            builder.AddAttribute(33, "class", "featured-info");
            builder.OpenElement(34, "h1");
            builder.AddAttribute(35, "class", "featured-title");
            // AddContent renders text, so a game name or description is not parsed as HTML.
            // AddMarkupContent is used only with fixed strings.
            builder.AddContent(36, featured.Name);
            builder.CloseElement();
            builder.OpenElement(37, "p");
            builder.AddAttribute(38, "class", "featured-desc");
            builder.AddContent(39, featured.ShortDescription);
            builder.CloseElement();

            builder.OpenElement(40, "div");
            builder.AddAttribute(41, "class", "featured-actions");
            // The action depends on the install record first. A game that has an install record
            // shows Play even if it is flagged Coming Soon.
            var featuredInstall = GetInstallInfo(featured.GameId);
            if (featuredInstall != null)
            {
                builder.OpenElement(42, "button");
                builder.AddAttribute(43, "class", "btn btn-success btn-lg");
                // Stopping propagation keeps the click from reaching the hero's own onclick, which
                // would otherwise also navigate to the game page.
                builder.AddEventStopPropagationAttribute(44, "onclick", true);
                builder.AddAttribute(45, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => LaunchGame(featured.GameId)));
                builder.AddMarkupContent(46, "<i class=\"bi bi-play-fill me-2\"></i>Play");
                builder.CloseElement();
            }
            else if (!featured.ReleaseInfo.IsComingSoon)
            {
                builder.OpenElement(47, "button");
                builder.AddAttribute(48, "class", "btn btn-primary btn-lg");
                builder.AddEventStopPropagationAttribute(49, "onclick", true);
                builder.AddAttribute(50, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => InstallGame(featured.GameId)));
                builder.AddMarkupContent(51, "<i class=\"bi bi-download me-2\"></i>Install");
                builder.CloseElement();
            }
            else
            {
                // Only reached for a game with no install record that is flagged Coming Soon. The
                // button is disabled static markup, so it has no handler.
                builder.AddMarkupContent(52, "<button class=\"btn btn-outline-light btn-lg\" disabled><i class=\"bi bi-clock me-2\"></i>Coming Soon</button>");
            }
            // These three closes end featured-actions, featured-info and featured-overlay, in that
            // order.
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();

            // The gradient and the placeholder icon come after the overlay in the markup. The
            // overlay's z-index of 2 keeps the text and buttons above them.
            builder.AddMarkupContent(53, "<div class=\"featured-gradient\"></div>");
            // The joystick placeholder appears only when there is no header image, matching the
            // empty style returned by GetHeroBackgroundStyle.
            if (string.IsNullOrEmpty(featured.HeaderImageUrl))
            {
                builder.AddMarkupContent(54, "<div class=\"featured-bg\"><i class=\"bi bi-joystick featured-bg-icon\"></i></div>");
            }
            builder.CloseElement();
        }

        // Your games grid
        builder.AddMarkupContent(55, "<h5 class=\"section-title mb-3\">Your Games</h5>");
        builder.OpenElement(56, "div");
        builder.AddAttribute(57, "class", "row g-3");
        foreach (var game in OtherGames)
        {
            RenderGameCard(builder, game);
        }
        builder.CloseElement();

        builder.CloseElement();
    }

    private void RenderGameCard(RenderTreeBuilder builder, GameTitle game)
    {
        // Looked up once per card and used for both the badge and the action button, so the two
        // always agree.
        var cardInstall = GetInstallInfo(game.GameId);

        builder.OpenElement(60, "div");
        builder.AddAttribute(61, "class", "col-md-6");
        builder.OpenElement(62, "div");
        builder.AddAttribute(63, "class", "game-card");
        builder.AddAttribute(64, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigateToGame(game.GameId)));

        builder.OpenElement(65, "div");
        builder.AddAttribute(66, "class", "game-card-header");
        builder.AddAttribute(67, "style", GetCardBackgroundStyle(game.HeaderImageUrl));
        if (string.IsNullOrEmpty(game.HeaderImageUrl))
        {
            builder.AddMarkupContent(68, "<i class=\"bi bi-controller game-card-icon\"></i>");
        }
        builder.OpenElement(69, "div");
        builder.AddAttribute(70, "class", "game-card-badges");
        // Installed takes precedence over Coming Soon, and only one of the two is shown. Early
        // Access is independent and can appear next to either.
        if (cardInstall != null)
        {
            builder.AddMarkupContent(71, "<span class=\"badge bg-success\">Installed</span>");
        }
        else if (game.ReleaseInfo.IsComingSoon)
        {
            builder.AddMarkupContent(72, "<span class=\"badge bg-info\">Coming Soon</span>");
        }
        if (game.ReleaseInfo.IsEarlyAccess)
        {
            builder.AddMarkupContent(73, "<span class=\"badge bg-warning text-dark\">Early Access</span>");
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(74, "div");
        builder.AddAttribute(75, "class", "game-card-body");
        builder.OpenElement(76, "h6");
        builder.AddAttribute(77, "class", "game-card-title");
        builder.AddContent(78, game.Name);
        builder.CloseElement();
        builder.OpenElement(79, "p");
        builder.AddAttribute(80, "class", "game-card-desc");
        builder.AddContent(81, game.ShortDescription);
        builder.CloseElement();

        builder.OpenElement(82, "div");
        builder.AddAttribute(83, "class", "game-card-footer");
        builder.OpenElement(84, "div");
        builder.AddAttribute(85, "class", "game-genres");
        // Shows at most the first three genres, so a game with five genres shows the first three
        // in list order.
        foreach (var genre in game.Genres.Take(3))
        {
            builder.OpenElement(86, "span");
            builder.AddAttribute(87, "class", "genre-tag");
            builder.AddContent(88, genre);
            builder.CloseElement();
        }
        builder.CloseElement();

        builder.OpenElement(89, "div");
        builder.AddAttribute(90, "class", "game-card-action");
        if (cardInstall != null)
        {
            builder.OpenElement(91, "button");
            builder.AddAttribute(92, "class", "btn btn-sm btn-success");
            builder.AddEventStopPropagationAttribute(93, "onclick", true);
            builder.AddAttribute(94, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => LaunchGame(game.GameId)));
            builder.AddMarkupContent(95, "<i class=\"bi bi-play-fill\"></i> Play");
            builder.CloseElement();
        }
        else if (!game.ReleaseInfo.IsComingSoon)
        {
            builder.OpenElement(96, "button");
            builder.AddAttribute(97, "class", "btn btn-sm btn-primary");
            builder.AddEventStopPropagationAttribute(98, "onclick", true);
            builder.AddAttribute(99, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => InstallGame(game.GameId)));
            builder.AddMarkupContent(100, "<i class=\"bi bi-download\"></i> Install");
            builder.CloseElement();
        }
        // The closes run from inside out: game-card-action, then game-card-footer, game-card-body,
        // game-card and finally the col-md-6 wrapper.
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    private void RenderNewsColumn(RenderTreeBuilder builder)
    {
        // Right sidebar - news
        builder.OpenElement(110, "div");
        builder.AddAttribute(111, "class", "col-lg-4");
        builder.AddMarkupContent(112, "<h5 class=\"section-title mb-3\">Latest News</h5>");
        builder.OpenElement(113, "div");
        builder.AddAttribute(114, "class", "news-sidebar");

        // The null check also covers a response whose Posts list is null. Without it, Any() would
        // throw during render.
        if (_newsPosts != null && _newsPosts.Any())
        {
            // Shows at most five posts, in the order the service returned them. The View All link
            // below is always present.
            foreach (var post in _newsPosts.Take(5))
            {
                RenderNewsCard(builder, post);
            }
        }
        else
        {
            builder.AddMarkupContent(115,
                "<div class=\"text-center text-muted py-4\">" +
                "<i class=\"bi bi-newspaper d-block mb-2\" style=\"font-size: 2rem;\"></i>" +
                "<small>No news available</small></div>");
        }

        builder.AddMarkupContent(116, "<a href=\"/news\" class=\"btn btn-outline-secondary btn-sm w-100 mt-2\"><i class=\"bi bi-arrow-right me-1\"></i>View All News</a>");
        builder.CloseElement();
        builder.CloseElement();
    }

    private void RenderNewsCard(RenderTreeBuilder builder, NewsPostSummaryDto post)
    {
        builder.OpenElement(120, "div");
        builder.AddAttribute(121, "class", "news-card");
        builder.AddAttribute(122, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigateToNews(post.Slug)));

        builder.OpenElement(123, "div");
        builder.AddAttribute(124, "class", "news-card-header");
        builder.OpenElement(125, "span");
        // The category maps both to a Bootstrap colour class and to a label. Values not listed in
        // the two switches fall back to bg-secondary and to the enum's own name.
        builder.AddAttribute(126, "class", "badge " + GetCategoryBadgeClass(post.Category));
        builder.AddContent(127, FormatCategory(post.Category));
        builder.CloseElement();
        if (post.IsPinned)
        {
            builder.AddMarkupContent(128, "<i class=\"bi bi-pin-fill text-warning\" title=\"Pinned\"></i>");
        }
        builder.CloseElement();

        builder.OpenElement(129, "h6");
        builder.AddAttribute(130, "class", "news-card-title");
        builder.AddContent(131, post.Title);
        builder.CloseElement();

        // An empty or null summary omits the paragraph entirely instead of rendering an empty
        // line.
        if (!string.IsNullOrEmpty(post.Summary))
        {
            builder.OpenElement(132, "p");
            builder.AddAttribute(133, "class", "news-card-summary");
            builder.AddContent(134, post.Summary);
            builder.CloseElement();
        }

        builder.OpenElement(135, "div");
        builder.AddAttribute(136, "class", "news-card-meta");
        builder.OpenElement(137, "span");
        builder.AddMarkupContent(138, "<i class=\"bi bi-person\"></i> ");
        builder.AddContent(139, post.AuthorUsername);
        builder.CloseElement();
        builder.OpenElement(140, "span");
        builder.AddMarkupContent(141, "<i class=\"bi bi-calendar3\"></i> ");
        // Uses an abbreviated month name and a two-digit day in the current culture, so day 5
        // shows as 05. With no PublishedAt, the expression is null and the span shows only its
        // icon.
        builder.AddContent(142, post.PublishedAt?.ToString("MMM dd"));
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// The handler is attached after the first await, so it is in place before any data load
    /// begins. It is removed again in Dispose.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // Get current user - data loading is gated on authentication
        _currentUser = await AuthState.GetCurrentUserAsync();
        AuthState.AuthenticationStateChanged += OnAuthChanged;
        
        if (_currentUser != null)
        {
            await LoadDataAsync();
        }
        else
        {
            // No load will run, so the flag is cleared here. The login prompt would show anyway,
            // because the user check takes precedence in BuildRenderTree.
            _isLoading = false;
        }
    }

    /// <summary>
    /// Raised by the auth provider outside the render cycle. On sign-in it reloads every list; on
    /// sign-out it only clears _currentUser, and the old lists are kept but hidden behind the login
    /// prompt.
    /// </summary>
    private async void OnAuthChanged(UserInfo? user)
    {
        _currentUser = user;
        
        if (user != null)
        {
            await LoadDataAsync();
        }
        
        // Needed for the sign-out path, where LoadDataAsync does not run and nothing else would
        // re-render. After a sign-in this is a second render following the one in LoadDataAsync's
        // finally block.
        await InvokeAsync(StateHasChanged);
    }

    private async Task LoadDataAsync()
    {
        // Setting the flag before rendering makes a reload after sign-in show the spinner instead
        // of the previous user's lists.
        _isLoading = true;
        // LoadDataAsync is also called from OnAuthChanged, outside the renderer's context, so this
        // re-render goes through InvokeAsync, like the call in the finally block.
        await InvokeAsync(StateHasChanged);

        try
        {
            // The outer catch covers the games call and the installs call. If the installs call
            // throws, _games is cleared even though it loaded, _installs keeps its previous list,
            // and the error shows as a toast. News has its own catch, so a news failure leaves
            // games and installs as they are.
            try
            {
                // Load games from API
                _games = await GameCatalog.GetGamesAsync();

                // Load installs
                _installs = await PatchService.GetInstalledGamesAsync();

                // Load news from API
                try
                {
                    var newsResponse = await Social.GetPublishedNewsAsync();
                    // Replaces the whole list, so a successful reload drops the earlier posts.
                    _newsPosts = newsResponse.Posts;
                }
                catch
                {
                    // A news failure gives an empty list and no toast, so the sidebar shows its
                    // no-news message.
                    _newsPosts = new List<NewsPostSummaryDto>();
                }
            }
            catch (Exception ex)
            {
                // Clearing the games list removes the hero and every card, leaving only the Your
                // Games heading.
                _games = new List<GameTitle>();
                Notifications.ShowToast(ex.Message, FenneVik.Contracts.Services.ToastType.Error);
            }
        }
        finally
        {
            // Runs on every path, including when ShowToast itself throws, so the spinner cannot
            // stay on after a load ends.
            _isLoading = false;
            await InvokeAsync(StateHasChanged);
        }
    }

    private LocalGameInstall? GetInstallInfo(string gameId)
    {
        // A linear scan that uses ordinal, case-sensitive string equality. It returns null when
        // nothing matches, and that null is how the render methods decide between Install and
        // Play.
        return _installs.FirstOrDefault(i => i.GameId == gameId);
    }

    private void NavigateToGame(string gameId)
    {
        // The id is inserted into the path as is; for an id of abc the target is /library/abc.
        Navigation.NavigateTo($"/library/{gameId}");
    }

    private void NavigateToNews(string slug)
    {
        // Navigate to news page
        Navigation.NavigateTo("/news");
    }

    /// <summary>
    /// A failed launch leaves the page unchanged and shows its message as a toast.
    /// </summary>
    private async Task LaunchGame(string gameId)
    {
        try
        {
            // Being awaited inside the try, a faulted launch task is caught here rather than
            // escaping into the event callback.
            await PatchService.LaunchGameAsync(gameId);
        }
        catch (Exception ex)
        {
            Notifications.ShowToast(ex.Message, FenneVik.Contracts.Services.ToastType.Error);
        }
    }

    /// <summary>
    /// As with launching, a failed download start shows its message as a toast. The card keeps
    /// showing Install because _installs is not reloaded here.
    /// </summary>
    private async Task InstallGame(string gameId)
    {
        try
        {
            // Only starts the download and then returns.
            await PatchService.StartDownloadAsync(gameId);
        }
        catch (Exception ex)
        {
            Notifications.ShowToast(ex.Message, FenneVik.Contracts.Services.ToastType.Error);
        }
    }

    private static string GetCategoryBadgeClass(NewsPostCategory category) => category switch
    {
        NewsPostCategory.GameUpdate => "bg-primary",
        NewsPostCategory.PatchNotes => "bg-info",
        NewsPostCategory.Announcement => "bg-warning text-dark",
        NewsPostCategory.Event => "bg-success",
        NewsPostCategory.Maintenance => "bg-danger",
        _ => "bg-secondary"
    };

    private static string FormatCategory(NewsPostCategory category) => category switch
    {
        NewsPostCategory.GameUpdate => "Game Update",
        NewsPostCategory.PatchNotes => "Patch Notes",
        NewsPostCategory.Announcement => "Announcement",
        NewsPostCategory.Event => "Event",
        NewsPostCategory.Maintenance => "Maintenance",
        _ => category.ToString()
    };

    /// <summary>
    /// Returns an empty style for a null or empty URL, and otherwise a background shorthand that
    /// scales the image to cover the hero and centres it. The URL is placed between single quotes
    /// inside the style attribute.
    /// </summary>
    private static string GetHeroBackgroundStyle(string? headerImageUrl)
    {
        if (string.IsNullOrEmpty(headerImageUrl))
            return string.Empty;
        return $"background: url('{headerImageUrl}') center/cover no-repeat;";
    }

    /// <summary>
    /// Produces the same string as GetHeroBackgroundStyle, but applies it to a card header, whose
    /// stylesheet gradient it overrides.
    /// </summary>
    private static string GetCardBackgroundStyle(string? headerImageUrl)
    {
        if (string.IsNullOrEmpty(headerImageUrl))
            return string.Empty;
        return $"background: url('{headerImageUrl}') center/cover no-repeat;";
    }

    public void Dispose()
    {
        // Without this, the auth provider's event would keep a reference to the page, and a later
        // sign-in would run LoadDataAsync on a page that is no longer shown.
        AuthState.AuthenticationStateChanged -= OnAuthChanged;
    }

    /// <summary>
    /// A raw string literal emitted as markup on every render, so the class names used by the
    /// render methods are defined next to them.
    /// </summary>
    private const string PageStyles = """
        <style>
            .launcher-home {
                max-width: 1200px;
                margin: 0 auto;
            }

            /* Login Prompt */
            .login-prompt {
                display: flex;
                justify-content: center;
                align-items: center;
                min-height: 60vh;
            }

            .login-prompt-content {
                text-align: center;
                max-width: 420px;
            }

            .login-icon {
                font-size: 3rem;
                color: #6366f1;
                display: block;
                margin-bottom: 1rem;
            }

            .login-prompt h2 {
                color: #e6edf3;
                font-weight: 700;
                margin-bottom: 0.5rem;
            }

            /* Section Title */
            .section-title {
                color: #e6edf3;
                font-weight: 600;
                letter-spacing: 0.02em;
            }

            /* Featured Hero */
            .featured-hero {
                position: relative;
                border-radius: 12px;
                overflow: hidden;
                min-height: 320px;
                cursor: pointer;
                background: linear-gradient(135deg, #1a1a2e 0%, #16213e 50%, #0f3460 100%);
                transition: transform 0.2s, box-shadow 0.2s;
            }

            .featured-hero:hover {
                transform: translateY(-2px);
                box-shadow: 0 8px 30px rgba(99, 102, 241, 0.2);
            }

            .featured-bg {
                position: absolute;
                inset: 0;
                display: flex;
                align-items: center;
                justify-content: center;
                opacity: 0.06;
            }

            .featured-bg-icon {
                font-size: 14rem;
            }

            .featured-gradient {
                position: absolute;
                inset: 0;
                background: linear-gradient(to top, rgba(0,0,0,0.85) 0%, rgba(0,0,0,0.3) 50%, transparent 100%);
            }

            .featured-overlay {
                position: relative;
                z-index: 2;
                height: 100%;
                min-height: 320px;
                display: flex;
                flex-direction: column;
                justify-content: flex-end;
                padding: 24px;
            }

            .featured-badge {
                position: absolute;
                top: 16px;
                right: 16px;
                display: flex;
                gap: 6px;
            }

            .featured-title {
                font-size: 2rem;
                font-weight: 800;
                color: #ffffff;
                margin-bottom: 8px;
                text-shadow: 0 2px 4px rgba(0,0,0,0.5);
            }

            .featured-desc {
                color: #c9d1d9;
                margin-bottom: 16px;
                max-width: 500px;
                font-size: 0.95rem;
                line-height: 1.5;
            }

            .featured-actions {
                display: flex;
                gap: 12px;
            }

            /* Game Cards */
            .game-card {
                background-color: #0d1117;
                border: 1px solid #21262d;
                border-radius: 10px;
                overflow: hidden;
                cursor: pointer;
                transition: border-color 0.2s, transform 0.2s;
            }

            .game-card:hover {
                border-color: #6366f1;
                transform: translateY(-1px);
            }

            .game-card-header {
                background: linear-gradient(135deg, #1a1a2e, #16213e);
                padding: 24px;
                display: flex;
                align-items: center;
                justify-content: space-between;
                min-height: 80px;
            }

            .game-card-icon {
                font-size: 2.5rem;
                color: #6366f1;
                opacity: 0.4;
            }

            .game-card-badges {
                display: flex;
                gap: 4px;
                flex-wrap: wrap;
            }

            .game-card-body {
                padding: 16px;
            }

            .game-card-title {
                color: #e6edf3;
                font-weight: 600;
                margin-bottom: 6px;
            }

            .game-card-desc {
                color: #8b949e;
                font-size: 0.8rem;
                line-height: 1.4;
                margin-bottom: 12px;
                display: -webkit-box;
                -webkit-line-clamp: 2;
                -webkit-box-orient: vertical;
                overflow: hidden;
            }

            .game-card-footer {
                display: flex;
                align-items: center;
                justify-content: space-between;
            }

            .game-genres {
                display: flex;
                gap: 4px;
                flex-wrap: wrap;
            }

            .genre-tag {
                font-size: 0.7rem;
                padding: 2px 8px;
                border-radius: 12px;
                background-color: #21262d;
                color: #8b949e;
            }

            /* News Cards */
            .news-sidebar {
                display: flex;
                flex-direction: column;
                gap: 8px;
            }

            .news-card {
                background-color: #0d1117;
                border: 1px solid #21262d;
                border-radius: 8px;
                padding: 14px;
                cursor: pointer;
                transition: border-color 0.2s;
            }

            .news-card:hover {
                border-color: #30363d;
            }

            .news-card-header {
                display: flex;
                align-items: center;
                justify-content: space-between;
                margin-bottom: 8px;
            }

            .news-card-title {
                color: #e6edf3;
                font-weight: 600;
                font-size: 0.875rem;
                margin-bottom: 4px;
                display: -webkit-box;
                -webkit-line-clamp: 2;
                -webkit-box-orient: vertical;
                overflow: hidden;
            }

            .news-card-summary {
                color: #8b949e;
                font-size: 0.78rem;
                line-height: 1.4;
                margin-bottom: 8px;
                display: -webkit-box;
                -webkit-line-clamp: 2;
                -webkit-box-orient: vertical;
                overflow: hidden;
            }

            .news-card-meta {
                display: flex;
                gap: 12px;
                font-size: 0.72rem;
                color: #484f58;
            }

            .news-card-meta i {
                margin-right: 3px;
            }
        </style>
        """;
}
