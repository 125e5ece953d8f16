/*
 * Serves a fixed download page whose whole body is one constant markup string, so the component
 * has no state, parameters or injected services and renders the same tree every time.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Solvilor.UI.Core.Components.Pages;

[Route("/downloads")]
public class Downloads : ComponentBase
{
    /// <summary>
    /// Emitted through AddMarkupContent, so it is inserted as raw HTML rather than encoded text.
    /// Any edit has to keep it well-formed HTML, and the quotes inside it must stay escaped for the
    /// C# literal. The download buttons are plain anchors to files under the downloads path. The
    /// component does not check that those files exist, and the sizes and requirements shown are
    /// only text.
    /// </summary>
    private const string PageMarkup =
        "<div class=\"container py-5\"><div class=\"text-center mb-5\"><h1 class=\"display-4 fw-bold\">Download Solvilor</h1>\n" +
        "        <p class=\"lead text-muted\">Get the Solvilor Launcher to install and manage all Solvilor games</p></div>\n" +
        "\n" +
        "    <div class=\"row justify-content-center\"><div class=\"col-lg-8\"><div class=\"card border-0 shadow-lg\"><div class=\"card-body p-5\"><div class=\"d-flex align-items-center mb-4\"><div class=\"me-4\"><i class=\"bi bi-windows fs-1 text-primary\"></i></div>\n" +
        "                        <div><h3 class=\"fw-bold mb-1\">Solvilor Launcher</h3>\n" +
        "                            <span class=\"badge bg-primary me-1\">Windows x64</span>\n" +
        "                            <span class=\"badge bg-secondary\">v1.0.0</span></div></div>\n" +
        "\n" +
        "                    <p class=\"mb-4\">\n" +
        "                        The Solvilor Launcher is your gateway to all Solvilor games. Install, update,\n" +
        "                        and launch games with a single click. Track your playtime, browse the game library,\n" +
        "                        and stay up to date with the latest news.\n" +
        "                    </p>\n" +
        "\n" +
        "                    <a href=\"/downloads/Solvilor-Launcher-Setup-1.0.0.exe\" class=\"btn btn-primary btn-lg w-100 mb-3\"><i class=\"bi bi-download me-2\"></i>Download Installer for Windows (118 MB)\n" +
        "                    </a>\n" +
        "                    <div class=\"text-center\"><a href=\"/downloads/Solvilor-Launcher-Windows-x64.zip\" class=\"text-muted small\"><i class=\"bi bi-file-earmark-zip me-1\"></i>Or download as ZIP (135 MB, portable)\n" +
        "                        </a></div>\n" +
        "\n" +
        "                    <div class=\"mt-4\"><h5 class=\"fw-bold\">System Requirements</h5>\n" +
        "                        <table class=\"table table-sm mb-0\"><tr><td class=\"text-muted\" style=\"width: 140px;\">OS</td><td>Windows 10 (64-bit) or later</td></tr>\n" +
        "                            <tr><td class=\"text-muted\">Processor</td><td>Any x64 processor</td></tr>\n" +
        "                            <tr><td class=\"text-muted\">Memory</td><td>4 GB RAM</td></tr>\n" +
        "                            <tr><td class=\"text-muted\">Storage</td><td>200 MB (launcher only)</td></tr>\n" +
        "                            <tr><td class=\"text-muted\">Internet</td><td>Broadband connection</td></tr></table></div>\n" +
        "\n" +
        "                    <div class=\"mt-4\"><h5 class=\"fw-bold\">What's Included</h5>\n" +
        "                        <ul class=\"list-unstyled\"><li><i class=\"bi bi-check-circle-fill text-success me-2\"></i>Browse and install all Solvilor games</li>\n" +
        "                            <li><i class=\"bi bi-check-circle-fill text-success me-2\"></i>Automatic game updates and patching</li>\n" +
        "                            <li><i class=\"bi bi-check-circle-fill text-success me-2\"></i>QR codes for mobile game downloads</li>\n" +
        "                            <li><i class=\"bi bi-check-circle-fill text-success me-2\"></i>News feed and patch notes</li>\n" +
        "                            <li><i class=\"bi bi-check-circle-fill text-success me-2\"></i>Playtime tracking</li>\n" +
        "                            <li><i class=\"bi bi-check-circle-fill text-success me-2\"></i>Auto-updater for the launcher itself</li></ul></div></div></div>\n" +
        "\n" +
        "            <div class=\"text-center mt-4 text-muted\"><small><i class=\"bi bi-info-circle me-1\"></i>\n" +
        "                    Run the installer and follow the prompts. All required runtimes are included.\n" +
        "                    <br>The launcher will auto-update itself when new versions are available.\n" +
        "                </small></div></div></div></div>";

    /// <summary>
    /// PageTitle comes first and adds no body markup of its own. Blazor's head support moves its
    /// text into the document title, and the page body follows.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The ChildContent fragment writes the title text at sequence 2, nested inside the
        // PageTitle component opened at 0.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Downloads - Solvilor")));
        builder.CloseComponent();
        // Whitespace only; it adds nothing visible between the title and the body.
        builder.AddMarkupContent(3, "\n\n");
        builder.AddMarkupContent(4, PageMarkup);
    }
}
