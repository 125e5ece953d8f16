/*
 * Renders the launcher layout and library pages with the gateway unreachable, so only built-in
 * data and local state can appear. The layout tests check the signed-out sidebar and top bar, and
 * that the window buttons reach the host through the application handler. The library test checks
 * the offline catalogue, its filter counts and the empty state of the Installed filter.
 */
using Bunit;
using FenneVik.Launcher.Components.Layout;
using FenneVik.Launcher.Components.Pages;
using FenneVik.LauncherHost;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Maui;

namespace FenneVik.Tests.Launcher;

public class LayoutAndLibraryTests(GatewayFixture gateway) : LauncherTestBase(gateway, offline: true)
{
    [Fact]
    public void Layout_SignedOut_ShowsNavigationVersionAndSignInLink()
    {
        var cut = Render<LauncherLayout>();

        // The version text may arrive after the first render, so it is waited for before the
        // navigation links are read.
        cut.WaitForAssertion(() => Assert.Contains("v1.0.0", cut.Find(".sidebar-version").TextContent));
        var nav = cut.FindAll(".sidebar-nav .nav-link").Select(a => a.TextContent.Trim()).ToList();
        Assert.Equal(["Home", "Library", "News", "Settings"], nav);
        // Signed out, the top bar shows a relative link to login and no user block.
        Assert.Equal("login", cut.Find("a.login-link").GetAttribute("href"));
        Assert.Empty(cut.FindAll(".topbar-user"));
    }

    [Fact]
    public async Task Layout_TopbarClose_EndsTheHostThroughItsApplicationHandler()
    {
        var app = (Microsoft.Maui.Controls.Application)Get<IApplication>();
        var ended = false;
        // Swapping in a handler whose callback sets ended lets the test observe the close request
        // without ending the test process.
        app.Handler = new HostApplicationHandler(() => ended = true);
        ((IApplication)app).CreateWindow(new ActivationState(new MauiContext(Maui.Services)));
        var cut = Render<LauncherLayout>();

        Assert.Equal(["Minimize", "Maximize", "Close"], cut.FindAll(".topbar-right > button").Select(b => b.GetAttribute("title")));
        // The drag region is pressed and Minimize clicked first, to show that neither of them ends
        // the host. Only Close does.
        await cut.Find(".topbar-drag-region").MouseDownAsync(new MouseEventArgs());
        await cut.Find("button[title=Minimize]").ClickAsync(new MouseEventArgs());
        Assert.False(ended);
        await cut.Find("button[title=Close]").ClickAsync(new MouseEventArgs());

        Assert.True(ended);
    }

    [Fact]
    public async Task Library_Offline_ListsTheBuiltInCatalogueWithFilterCountsAndEmptyInstalledState()
    {
        var cut = Render<LauncherLibrary>();

        // The catalogue appears asynchronously, so the cards are awaited for up to ten seconds
        // before anything is read.
        cut.WaitForAssertion(() => Assert.NotEmpty(cut.FindAll(".lib-card")), TimeSpan.FromSeconds(10));
        Assert.Equal(
            ["Project Caldenex", "Project Caldenex Online", "StruggleRun", "Struggle to Match", "Plushie Warfare"],
            cut.FindAll(".lib-card-title").Select(t => t.TextContent));
        var filters = cut.FindAll(".library-filters button");
        Assert.Equal(["All 5", "Installed 0", "Not Installed 5"],
            filters.Select(b => string.Join(" ", b.TextContent.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries))));

        // filters[1] is the Installed filter. With nothing installed it shows the empty state and
        // becomes the highlighted button.
        await filters[1].ClickAsync(new MouseEventArgs());

        Assert.Equal("No games found", cut.Find(".empty-state p").TextContent);
        Assert.Empty(cut.FindAll(".lib-card"));
        Assert.Contains("btn-primary", cut.FindAll(".library-filters button")[1].ClassName);
    }
}
