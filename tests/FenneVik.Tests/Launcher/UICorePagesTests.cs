/*
 * Renders the shared UI Core pages and layouts inside the launcher's app container, against the
 * in-process gateway or, in one class, with the gateway unreachable. The password tests sign in as
 * a second test user, so the primary account's password is never touched. Gateway state outlives
 * each test, so any test that may change that user's password calls RestoreCadet in a finally
 * block. Fill is the common way to enter form values and submit, and the forgot-password tests
 * read the reset code straight from gateway state. The landing tests check both the sections the
 * gateway serves and the fallback content shown when it cannot be reached.
 */
using Bunit;
using Bunit.TestDoubles;
using FenneVik.Shared.Enums;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Solvilor.UI.Core.Components.Layout;
using Solvilor.UI.Core.Components.Pages;

namespace FenneVik.Tests.Launcher;

/// <summary>U1–U4: the UI Core pages routed inside the launcher, against the gateway stand-in.</summary>
public class UICorePagesTests(GatewayFixture gateway) : LauncherTestBase(gateway)
{
    private const string CadetEmail = "cadet@solvilor.test";
    private const string CadetPassword = "Cadet#2026!";
    private const string NewPassword = "Fresh#2026!";
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

    private BunitNavigationManager Nav => Services.GetRequiredService<BunitNavigationManager>();

    /// <summary>
    /// Writes the user's original password back into gateway state, undoing a change or reset made
    /// by a test.
    /// </summary>
    private void RestoreCadet() => Gateway.State.SetPassword(Gateway.State.FindUser(CadetEmail)!, CadetPassword);

    /// <summary>Each event is awaited, so the next element is found after the re-render it causes.</summary>
    private static async Task Fill<T>(IRenderedComponent<T> cut, params (string Id, string Value)[] fields) where T : IComponent
    {
        // Ids are matched with a CSS id selector, so each tuple's Id must equal an input's id
        // attribute. The form is submitted only after every field is set.
        foreach (var (id, value) in fields) await cut.Find($"#{id}").ChangeAsync(new ChangeEventArgs { Value = value });
        await cut.Find("form").SubmitAsync(new EventArgs());
    }

    private async Task<IRenderedComponent<ChangePassword>> RenderChangePasswordAsCadet()
    {
        // Signing in first is needed because the page sends signed-out users to /login.
        await SignInAsync(CadetEmail, CadetPassword);
        var cut = Render<ChangePassword>();
        // The form appears only after the page has loaded the signed-in user, so it is waited for.
        cut.WaitForAssertion(() => cut.Find("form"), Wait);
        // Lets the renderer finish the re-render after initialisation, which renews the inputs' handler ids.
        await cut.InvokeAsync(() => { });
        return cut;
    }

    [Fact]
    public async Task ChangePassword_WithTheRightCurrentPassword_ChangesItOnTheServer()
    {
        try
        {
            var cut = await RenderChangePasswordAsCadet();

            await Fill(cut, ("currentPassword", CadetPassword), ("newPassword", NewPassword), ("confirmPassword", NewPassword));

            cut.WaitForAssertion(() => Assert.Equal("Password changed successfully!", cut.Find(".alert-success").TextContent), Wait);
            // Signing in with the new password proves the change reached the gateway and not just
            // the page.
            Assert.Equal(CadetEmail, (await SignInAsync(CadetEmail, NewPassword)).User.Email);
        }
        finally { RestoreCadet(); }
    }

    [Fact]
    public async Task ChangePassword_WithAWrongCurrentPassword_ShowsTheServerMessage()
    {
        var cut = await RenderChangePasswordAsCadet();

        await Fill(cut, ("currentPassword", "Wrong#2026!"), ("newPassword", NewPassword), ("confirmPassword", NewPassword));

        cut.WaitForAssertion(() => Assert.Equal("Current password is incorrect.", cut.Find(".alert-danger").TextContent), Wait);
        // The gateway keeps the old password after refusing the request.
        Assert.Equal(CadetPassword, Gateway.State.FindUser(CadetEmail)!.Password);
    }

    /// <summary>
    /// Both cases fail on the client: a confirmation that does not match, and a four-character
    /// password under the eight-character minimum.
    /// </summary>
    [Theory]
    [InlineData(NewPassword, "Other#2026!", "Passwords do not match")]
    [InlineData("Ab#1", "Ab#1", "Password must be at least 8 characters")]
    public async Task ChangePassword_RefusesABadNewPasswordWithoutCallingTheServer(string newPassword, string confirm, string message)
    {
        var cut = await RenderChangePasswordAsCadet();

        await Fill(cut, ("currentPassword", CadetPassword), ("newPassword", newPassword), ("confirmPassword", confirm));

        // Exactly one validation message is shown, the one for the broken rule.
        Assert.Equal([message], cut.FindAll(".validation-message").Select(m => m.TextContent));
        // The gateway takes any non-empty new password, so a request would have changed it.
        Assert.Empty(cut.FindAll(".alert"));
        Assert.Equal(CadetPassword, Gateway.State.FindUser(CadetEmail)!.Password);
    }

    [Fact]
    public void ChangePassword_SignedOut_GoesToLogin()
    {
        var cut = Render<ChangePassword>();

        // Signed out, the page redirects once to /login.
        cut.WaitForAssertion(() => Assert.Equal("/login", Assert.Single(Nav.History).Uri), Wait);
    }

    private async Task<IRenderedComponent<ForgotPassword>> RequestResetCodeForCadet()
    {
        var cut = Render<ForgotPassword>();
        await Fill(cut, ("email", CadetEmail));
        // The code field appears only after the gateway accepts the request, so its presence marks
        // the form's second step.
        cut.WaitForAssertion(() => cut.Find("#code"), Wait);
        Assert.Equal("A verification code has been sent to your email.", cut.Find(".alert-success").TextContent);
        return cut;
    }

    [Fact]
    public async Task ForgotPassword_WithTheMailedCode_ResetsThePasswordAndGoesToLogin()
    {
        try
        {
            var cut = await RequestResetCodeForCadet();
            // The code is read from gateway state, where the gateway keeps the code it would have
            // mailed.
            var code = Gateway.State.GetResetCode(CadetEmail);
            Assert.NotNull(code);

            await Fill(cut, ("code", code!), ("newPassword", NewPassword), ("confirmPassword", NewPassword));

            cut.WaitForAssertion(() => Assert.StartsWith("Password reset successful!", cut.Find(".alert-success").TextContent), Wait);
            // After the success message, the page moves on to /login by itself.
            cut.WaitForAssertion(() => Assert.Equal("/login", Assert.Single(Nav.History).Uri), Wait);
            Assert.Equal(CadetEmail, (await SignInAsync(CadetEmail, NewPassword)).User.Email);
        }
        finally { RestoreCadet(); }
    }

    [Fact]
    public async Task ForgotPassword_WithAWrongCode_ShowsTheGatewayMessageAndKeepsThePassword()
    {
        var cut = await RequestResetCodeForCadet();

        await Fill(cut, ("code", "not-the-code"), ("newPassword", NewPassword), ("confirmPassword", NewPassword));

        // A wrong code keeps the form on the code step with the gateway's message and never
        // navigates.
        cut.WaitForAssertion(() => Assert.Equal("Invalid verification code.", cut.Find(".alert-danger").TextContent), Wait);
        Assert.NotNull(cut.Find("#code"));
        Assert.Equal(CadetPassword, Gateway.State.FindUser(CadetEmail)!.Password);
        Assert.Empty(Nav.History);
    }

    [Theory]
    [InlineData(typeof(Downloads), "Download Solvilor", null)]
    [InlineData(typeof(TermsOfService), "Terms of Service", "Last updated: August 1, 2026")]
    [InlineData(typeof(PrivacyPolicy), "Privacy Policy", "Last updated: August 1, 2026")]
    [InlineData(typeof(GdprCompliance), "GDPR Compliance", "Last updated: August 1, 2026")]
    public void StaticPages_RenderTheirHeadingAndRevisionDate(Type page, string heading, string? lastUpdated)
    {
        // The page type comes from InlineData, so the component is opened by Type through a render
        // fragment instead of the generic Render<T>.
        var cut = Render(b => { b.OpenComponent(0, page); b.CloseComponent(); });

        Assert.Equal(heading, cut.Find("h1").TextContent);
        // The revision date is the muted paragraph directly after the heading. Downloads has none,
        // so null skips the check.
        if (lastUpdated is not null) Assert.Equal(lastUpdated, cut.Find("h1 + p.text-muted").TextContent);
    }

    [Fact]
    public void LandingLayout_SignedOut_ShowsThemeToggleSignInLinkAndBody()
    {
        // A marked paragraph is passed as Body to show that the layout renders it inside the main
        // content area.
        var cut = Render<LandingLayout>(p => p.Add(l => l.Body, b => b.AddMarkupContent(0, "<p id=\"page-body\">Body</p>")));

        Assert.NotNull(cut.Find(".landing-utility-bar .theme-toggle"));
        Assert.Equal("Sign In", cut.Find(".landing-navbar a[href='login']").TextContent);
        Assert.Equal("Body", cut.Find("main.landing-content #page-body").TextContent);
    }

    [Fact]
    public void Landing_RendersTheGatewaySectionsInOrderWithSanitisedContent()
    {
        var cut = Render<Landing>();

        // Waiting for the gateway's hero title confirms the served sections loaded rather than the
        // fallback.
        cut.WaitForAssertion(() => Assert.Equal("Enter the Solvilor", cut.Find(".landing-hero h1").TextContent), Wait);
        Assert.Equal("Play free today", cut.Find(".hero-subtitle").TextContent);
        Assert.Equal(["Why the launcher", "About the Solvilor", "Ready to play?"], cut.FindAll("h2").Select(h => h.TextContent));
        var about = cut.Find(".landing-about .about-text");
        Assert.Equal("Solvilor Studios", about.QuerySelector("strong")!.TextContent);
        // Script elements, the alert(1) payload and the hidden draft section must all be absent
        // from the rendered markup.
        Assert.Empty(cut.FindAll("script"));
        Assert.DoesNotContain("alert(1)", cut.Markup);
        Assert.DoesNotContain("Hidden draft section", cut.Markup);
    }

    [Fact]
    public void Landing_MediaSection_EmbedsOnlyAWebVideoLinkAndShowsContentForAnyOther()
    {
        // This is the gateway's live section list for the landing page, so the test edits it and
        // removes its additions afterwards.
        var sections = Gateway.State.CmsPages["landing"];
        // Copies the first section as a media gallery with fixed content and sort order 10. The
        // two additions differ only in id, title and video URL.
        var media = sections[0] with { SectionType = CmsSectionType.MediaGallery, Content = "<p>Trailer soon.</p>", SortOrder = 10 };
        // Changes are made under Gateway.State.Sync so they do not interleave with other access to
        // the list that takes the same lock.
        lock (Gateway.State.Sync)
        {
            sections.Add(media with { SectionId = "media-web", Title = "Trailer", VideoUrl = "https://videos.example/embed/1" });
            sections.Add(media with { SectionId = "media-placeholder", Title = "Placeholder", VideoUrl = "javascript:void(0)" });
        }
        try
        {
            var cut = Render<Landing>();

            // Only the https video URL becomes an iframe; the javascript: URL does not.
            cut.WaitForAssertion(() => Assert.Equal("https://videos.example/embed/1", cut.Find("iframe").GetAttribute("src")), Wait);
            Assert.Single(cut.FindAll("iframe"));
            // For the section that is not embedded, its content paragraph is shown instead.
            Assert.Equal("Trailer soon.", cut.Find(".landing-section .mt-4 p").TextContent);
        }
        finally
        {
            // Both additions are removed by their shared "media-" id prefix.
            lock (Gateway.State.Sync) sections.RemoveAll(s => s.SectionId.StartsWith("media-"));
        }
    }
}

public class LandingOfflineTests(GatewayFixture gateway) : LauncherTestBase(gateway, offline: true)
{
    [Fact]
    public void Landing_WhenTheGatewayFails_ShowsTheFallbackHero()
    {
        var cut = Render<Landing>();

        // With the gateway unreachable, the page falls back to built-in hero text, waited for up
        // to ten seconds.
        cut.WaitForAssertion(() => Assert.Equal("Welcome to Solvilor", cut.Find(".landing-hero h1").TextContent), TimeSpan.FromSeconds(10));
        Assert.Equal("The Next Generation MMO Shooter", cut.Find(".hero-subtitle").TextContent);
    }
}
