using Bunit;
using FenneVik.Launcher.Components.Layout;
using FenneVik.Launcher.Components.Pages;

namespace FenneVik.Tests.Launcher;

public class LayoutAndLibraryTests(GatewayFixture gateway) : LauncherTestBase(gateway, offline: true)
{
    [Fact]
    public void Layout_SignedOut_ShowsNavigationVersionAndSignInLink()
    {
        var cut = Render<LauncherLayout>();

        cut.WaitForAssertion(() => Assert.Contains("v1.0.0", cut.Find(".sidebar-version").TextContent));
        var nav = cut.FindAll(".sidebar-nav .nav-link").Select(a => a.TextContent.Trim()).ToList();
        Assert.Equal(["Home", "Library", "News", "Settings"], nav);
        Assert.Equal("login", cut.Find("a.login-link").GetAttribute("href"));
        Assert.Empty(cut.FindAll(".topbar-user"));
    }
}
