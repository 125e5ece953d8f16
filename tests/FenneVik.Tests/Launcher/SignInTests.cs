/*
 * Drives the launcher's sign-in, home page and sign-out through rendered components that talk to
 * the in-process gateway. SubmitLogin fills the login form field by field and submits it, and
 * bUnit's navigation manager records where the pages send the user. Sign-in state is then read
 * back from the app's auth state provider and token storage. The gateway's own state confirms
 * whether a token is still live. Most assertions wait, because gateway calls and the re-renders
 * they cause finish asynchronously.
 */
using Bunit;
using Bunit.TestDoubles;
using FenneVik.Contracts.Auth;
using FenneVik.Launcher.Components.Layout;
using FenneVik.Launcher.Components.Pages;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Solvilor.UI.Core.Components.Pages;

namespace FenneVik.Tests.Launcher;

/// <summary>L2 sign in, L3 home, L7 sign out, against the gateway stand-in.</summary>
public class SignInTests(GatewayFixture gateway) : LauncherTestBase(gateway)
{
    /// <summary>
    /// BunitNavigationManager records each navigation in History without loading pages, so tests
    /// can assert on the target URI and its options.
    /// </summary>
    private BunitNavigationManager Nav => Services.GetRequiredService<BunitNavigationManager>();

    private async Task<IRenderedComponent<Login>> SubmitLogin(string email, string password)
    {
        var cut = Render<Login>();
        // Each change is awaited so the following Find sees the re-rendered form before it is
        // submitted.
        await cut.Find("#email").ChangeAsync(new ChangeEventArgs { Value = email });
        await cut.Find("#password").ChangeAsync(new ChangeEventArgs { Value = password });
        await cut.Find("form").SubmitAsync(new EventArgs());
        return cut;
    }

    [Fact]
    public async Task Login_WithRightCredentials_SignsInGoesHomeAndShowsTheUserInTheTopBar()
    {
        var cut = await SubmitLogin(PilotEmail, PilotPassword);

        // A successful login navigates exactly once, to the root.
        cut.WaitForAssertion(() => Assert.Equal("/", Assert.Single(Nav.History).Uri), TimeSpan.FromSeconds(5));
        Assert.Equal(PilotEmail, (await Get<IAuthStateProvider>().GetCurrentUserAsync())?.Email);
        // The layout is rendered after sign-in and must show the user's display name, not the
        // email.
        var layout = Render<LauncherLayout>();
        layout.WaitForAssertion(() => Assert.Equal("Ace Pilot", layout.Find(".topbar-username").TextContent));
    }

    [Fact]
    public async Task Login_WithWrongPassword_ShowsTheGatewayMessage()
    {
        var cut = await SubmitLogin(PilotEmail, "Wrong#2026!");

        // The text shown is the message the gateway returns for a bad password, and no user is
        // stored.
        cut.WaitForAssertion(() => Assert.Equal("Incorrect email or password.", cut.Find(".alert-danger").TextContent.Trim()),
            TimeSpan.FromSeconds(5));
        Assert.Null(await Get<IAuthStateProvider>().GetCurrentUserAsync());
    }

    [Theory]
    [InlineData("", PilotPassword, "Email is required")]
    [InlineData(PilotEmail, "", "Password is required")]
    public async Task Login_WithAnEmptyField_ShowsItsValidationMessageAndSendsNothing(string email, string password, string message)
    {
        var cut = await SubmitLogin(email, password);

        // Only the message for the blank field appears, because the other field is valid.
        Assert.Equal([message], cut.FindAll(".validation-message").Select(m => m.TextContent.Trim()));
        // The submit is awaited, so a request would have ended in the gateway's refusal by now.
        Assert.Empty(cut.FindAll(".alert-danger"));
        Assert.Null(await Get<IAuthStateProvider>().GetCurrentUserAsync());
    }

    [Fact]
    public async Task Home_SignedIn_ShowsFeaturedGameYourGamesAndLatestNews()
    {
        await SignInAsync();

        var cut = Render<LauncherHome>();

        // The news cards are awaited first; the hero and game cards are then read without further
        // waiting.
        cut.WaitForAssertion(() => Assert.NotEmpty(cut.FindAll(".news-card")), TimeSpan.FromSeconds(5));
        var hero = cut.Find(".featured-hero");
        Assert.Equal("Project Caldenex", hero.QuerySelector(".featured-title")!.TextContent);
        Assert.Equal("Early Access", hero.QuerySelector(".featured-badge")!.TextContent.Trim());
        Assert.Equal("Install", hero.QuerySelector(".featured-actions button")!.TextContent.Trim());

        var cards = cut.FindAll(".game-card");
        // The featured game, already shown in the hero, is absent from these six cards.
        Assert.Equal(
            ["Plushie Warfare", "Starlight Courier", "StruggleRun", "Struggle to Match", "Project Caldenex Online", "Iron Harbor"],
            cards.Select(c => c.QuerySelector(".game-card-title")!.TextContent));
        // Every card shows between one and three genre tags.
        Assert.All(cards, c => Assert.InRange(c.QuerySelectorAll(".genre-tag").Length, 1, 3));
        foreach (var card in cards)
        {
            var action = card.QuerySelector(".game-card-action")!;
            // The coming-soon game has three tags, a Coming Soon badge and no action button. Every
            // other card offers Install.
            if (card.QuerySelector(".game-card-title")!.TextContent == "Project Caldenex Online")
            {
                Assert.Equal(["MMO", "Shooter", "RPG"], card.QuerySelectorAll(".genre-tag").Select(t => t.TextContent));
                Assert.Contains("Coming Soon", card.QuerySelector(".game-card-badges")!.TextContent);
                Assert.Empty(action.QuerySelectorAll("button"));
            }
            else
            {
                Assert.Equal("Install", action.QuerySelector("button")!.TextContent.Trim());
            }
        }

        var news = cut.FindAll(".news-card");
        Assert.Equal(
            [
                ("Welcome to the Solvilor Launcher", "Announcement"),
                ("Scheduled maintenance on 15 December", "Maintenance"),
                ("Project Caldenex 0.2.1-alpha patch notes", "Patch Notes"),
                ("Iron Harbor 1.3 opens the Northern Docks", "Game Update"),
                ("Plushie Warfare: Winter Pillow Fight weekend", "Event"),
            ],
            news.Select(n => (n.QuerySelector(".news-card-title")!.TextContent, n.QuerySelector(".badge")!.TextContent)));
        // Only the first news item carries the pin icon.
        Assert.Equal([true, false, false, false, false], news.Select(n => n.QuerySelector(".bi-pin-fill") is not null));
        // No draft content from the gateway may reach the page.
        Assert.DoesNotContain("DRAFT", cut.Markup);
    }

    [Fact]
    public async Task Home_SignedOut_PromptsToSignInAndItsButtonGoesToLogin_ThenLoadsTheGamesOnSignIn()
    {
        var cut = Render<LauncherHome>();

        // Signed out, the page shows the welcome prompt instead of the featured hero.
        Assert.Equal("Welcome to Solvilor", cut.Find(".login-prompt h2").TextContent);
        Assert.Empty(cut.FindAll(".featured-hero"));
        await cut.Find(".login-prompt button").ClickAsync(new MouseEventArgs());
        // The prompt's button navigates to /login exactly once.
        Assert.Equal("/login", Assert.Single(Nav.History).Uri);

        // The sign-in event is raised on the test's thread, not the renderer's.
        await SignInAsync();

        // Because of that, the re-render is awaited until all six game cards appear.
        cut.WaitForAssertion(() => Assert.Equal(6, cut.FindAll(".game-card").Count), TimeSpan.FromSeconds(5));
    }

    [Fact]
    public async Task SignOut_RevokesTheTokenClearsStorageAndReloadsAtLogin()
    {
        await SignInAsync();
        // The stored access token is checked on the gateway before sign-out, so its revocation
        // afterwards can be seen.
        var token = await Get<ITokenStorageService>().GetAccessTokenAsync();
        Assert.NotNull(Gateway.State.UserForToken(token));
        var cut = Render<LauncherLayout>();
        // The Sign Out button exists only once the layout has picked up the signed-in user, so it
        // is awaited.
        cut.WaitForAssertion(() => cut.Find("button[title='Sign Out']"));

        await cut.Find("button[title='Sign Out']").ClickAsync(new MouseEventArgs());

        // Sign-out navigates to /login with ForceLoad, which is a full reload, and the gateway no
        // longer recognises the token.
        Assert.Contains(Nav.History, h => h.Uri == "/login" && h.Options.ForceLoad);
        Assert.Null(Gateway.State.UserForToken(token));
        Assert.Null(await Get<ITokenStorageService>().GetAccessTokenAsync());
        Assert.Empty(cut.FindAll(".topbar-user"));
    }

    [Fact]
    public async Task SignOut_WhenTheServerSessionIsAlreadyGone_StillSignsOutHere()
    {
        await SignInAsync();
        // Revoking the token on the gateway first means the server-side sign-out meets a session
        // that no longer exists.
        Gateway.State.RevokeToken((await Get<ITokenStorageService>().GetAccessTokenAsync())!);
        var cut = Render<LauncherLayout>();
        cut.WaitForAssertion(() => cut.Find("button[title='Sign Out']"));

        await cut.Find("button[title='Sign Out']").ClickAsync(new MouseEventArgs());

        // Local token storage is still cleared, and the reload to /login still happens.
        Assert.Null(await Get<ITokenStorageService>().GetAccessTokenAsync());
        Assert.Contains(Nav.History, h => h.Uri == "/login" && h.Options.ForceLoad);
        Assert.Empty(cut.FindAll(".topbar-user"));
    }
}
