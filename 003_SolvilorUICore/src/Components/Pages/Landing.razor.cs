/*
 * Renders the /landing route as a stack of CMS-driven sections inside the landing layout. On
 * initialization it fetches the CMS page "landing". If that call throws, one built-in hero section
 * takes its place, and in either case the loading flag is cleared so the spinner goes away.
 * BuildRenderTree walks the sections in list order and picks markup by section type, passing each
 * Content string through the sanitizer before it is inserted as raw HTML. After the first render a
 * JavaScript object starts the animations, disposal tears them down, and failures of either call
 * are ignored.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using FenneVik.Contracts.Services;
using FenneVik.Contracts.Auth;
using FenneVik.Shared.Enums;
using FenneVik.Shared.Services;

namespace Solvilor.UI.Core.Components.Pages;

[Route("/landing")]
[Layout(typeof(Solvilor.UI.Core.Components.Layout.LandingLayout))]
public class Landing : ComponentBase, IAsyncDisposable
{
    /// <summary>
    /// Inline style shared by the subtitle paragraphs of the Features and MediaGallery sections, so
    /// both stay identical.
    /// </summary>
    private const string SubtitleStyle = "letter-spacing: 0.15em; color: var(--ad-accent); font-size: 0.8rem;";

    [Inject] private IJSRuntime JS { get; set; } = null!;
    [Inject] private NavigationManager NavigationManager { get; set; } = null!;
    [Inject] private IAuthStateProvider AuthStateProvider { get; set; } = null!;
    [Inject] private ICmsService CmsService { get; set; } = null!;

    /// <summary>
    /// Set by OnInitializedAsync, either from the service or from the fallback. It stays null only
    /// if the service returns null without throwing.
    /// </summary>
    private FenneVik.Shared.DTOs.Cms.CmsPageDto? _page;
    /// <summary>
    /// Starts true because Blazor renders once before the awaited fetch in OnInitializedAsync
    /// completes, and that first render must show the spinner.
    /// </summary>
    private bool _isLoading = true;

    /// <summary>
    /// Each sequence number marks one fixed call site and is used by Blazor's diffing. Numbers
    /// inside the section loop repeat for every section of the same type, and a new call site needs
    /// its own number.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The page title is emitted on every render, whatever the loading state.
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Solvilor - The Next Generation MMO")));
        builder.CloseComponent();

        // There are three outcomes. A loaded page renders its sections. With no page while still
        // loading, a spinner shows. With no page after loading has finished, only the title
        // remains.
        if (_page is not null)
        {
            // Sections appear in list order, and an empty list renders nothing but the title.
            foreach (var section in _page.Sections)
            {
                switch (section.SectionType)
                {
                    case CmsSectionType.Hero:
                        builder.OpenElement(3, "div");
                        // A null CssClass falls back to "hero-gradient", giving "landing-hero
                        // hero-gradient". A class of "dark" gives "landing-hero dark".
                        builder.AddAttribute(4, "class", "landing-hero " + (section.CssClass ?? "hero-gradient"));
                        // GetBackgroundStyle returns an empty string when there is no background
                        // image, so the style attribute is then empty.
                        builder.AddAttribute(5, "style", GetBackgroundStyle(section));
                        builder.AddMarkupContent(6, "<div class=\"hero-hex-grid\"></div>\r\n                    ");
                        builder.OpenElement(7, "div");
                        builder.AddAttribute(8, "class", "hero-content");
                        if (!string.IsNullOrEmpty(section.Subtitle))
                        {
                            builder.OpenElement(9, "div");
                            builder.AddAttribute(10, "class", "hero-subtitle");
                            builder.AddContent(11, section.Subtitle);
                            builder.CloseElement();
                        }
                        builder.OpenElement(12, "h1");
                        builder.AddContent(13, section.Title);
                        builder.CloseElement();
                        builder.AddMarkupContent(14, "\r\n                        ");
                        builder.OpenElement(15, "div");
                        builder.AddAttribute(16, "class", "hero-description");
                        // Content goes through RichContent, so it renders as HTML markup rather
                        // than escaped text.
                        builder.AddContent(17, RichContent(section.Content));
                        builder.CloseElement();
                        builder.AddMarkupContent(18, "\r\n                        ");
                        // These buttons are fixed markup, not CMS data. Their relative hrefs
                        // resolve against the document's base URL.
                        builder.AddMarkupContent(19, "<div class=\"hero-buttons\"><a href=\"downloads\" class=\"btn-hero-primary\"><i class=\"bi bi-download me-1\"></i>Download Launcher</a>\r\n                            <a href=\"register\" class=\"btn-hero-secondary\">Play Free</a>\r\n                            <a href=\"news\" class=\"btn-hero-secondary\">Latest News</a></div>");
                        // This closes hero-content, so the scroll indicator below becomes a
                        // sibling of it inside the outer hero div.
                        builder.CloseElement();
                        builder.AddMarkupContent(20, "\r\n                    ");
                        builder.AddMarkupContent(21, "<div class=\"hero-scroll-indicator\"><span></span></div>");
                        builder.CloseElement();
                        break;

                    case CmsSectionType.Features:
                        builder.OpenElement(22, "div");
                        builder.AddAttribute(23, "class", "landing-section landing-animate");
                        builder.OpenElement(24, "div");
                        builder.AddAttribute(25, "class", "container");
                        builder.OpenElement(26, "div");
                        builder.AddAttribute(27, "class", "text-center");
                        if (!string.IsNullOrEmpty(section.Subtitle))
                        {
                            builder.OpenElement(28, "p");
                            builder.AddAttribute(29, "class", "landing-subtitle text-uppercase fw-semibold");
                            builder.AddAttribute(30, "style", SubtitleStyle);
                            builder.AddContent(31, section.Subtitle);
                            builder.CloseElement();
                        }
                        builder.OpenElement(32, "h2");
                        builder.AddContent(33, section.Title);
                        builder.CloseElement();
                        // This closes only the centered heading block. Content is then added
                        // directly inside the container and is not wrapped in the text-center div.
                        builder.CloseElement();
                        builder.AddMarkupContent(34, "\r\n                        ");
                        builder.AddContent(35, RichContent(section.Content));
                        builder.CloseElement();
                        builder.CloseElement();
                        break;

                    case CmsSectionType.MediaGallery:
                        builder.OpenElement(36, "div");
                        builder.AddAttribute(37, "class", "landing-section landing-animate");
                        builder.OpenElement(38, "div");
                        builder.AddAttribute(39, "class", "container");
                        builder.OpenElement(40, "div");
                        builder.AddAttribute(41, "class", "text-center");
                        if (!string.IsNullOrEmpty(section.Subtitle))
                        {
                            builder.OpenElement(42, "p");
                            builder.AddAttribute(43, "class", "landing-subtitle text-uppercase fw-semibold");
                            builder.AddAttribute(44, "style", SubtitleStyle);
                            builder.AddContent(45, section.Subtitle);
                            builder.CloseElement();
                        }
                        builder.OpenElement(46, "h2");
                        builder.AddContent(47, section.Title);
                        builder.CloseElement();
                        builder.CloseElement();
                        // A web (http or https) VideoUrl wins over ImageUrl. Content shows only when
                        // neither is there, so a media section with a URL never shows its Content.
                        if (IsWebUrl(section.VideoUrl))
                        {
                            builder.OpenElement(48, "div");
                            builder.AddAttribute(49, "class", "ratio ratio-16x9 mt-4 rounded overflow-hidden");
                            builder.OpenElement(50, "iframe");
                            builder.AddAttribute(51, "src", section.VideoUrl);
                            // A name-only attribute renders as a bare boolean attribute on the
                            // iframe.
                            builder.AddAttribute(52, "allowfullscreen");
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                        else if (!string.IsNullOrEmpty(section.ImageUrl))
                        {
                            builder.OpenElement(53, "img");
                            builder.AddAttribute(54, "src", section.ImageUrl);
                            builder.AddAttribute(55, "class", "img-fluid rounded mt-4");
                            // The section title doubles as the image's alt text.
                            builder.AddAttribute(56, "alt", section.Title);
                            builder.CloseElement();
                        }
                        else
                        {
                            builder.OpenElement(57, "div");
                            builder.AddAttribute(58, "class", "mt-4");
                            builder.AddContent(59, RichContent(section.Content));
                            builder.CloseElement();
                        }
                        // These two closes end the container and the outer section div. The media
                        // block sits between them, under the centered heading.
                        builder.CloseElement();
                        builder.CloseElement();
                        break;

                    case CmsSectionType.About:
                        builder.OpenElement(60, "div");
                        builder.AddAttribute(61, "class", "landing-section landing-about landing-animate");
                        builder.OpenElement(62, "div");
                        builder.AddAttribute(63, "class", "container");
                        builder.OpenElement(64, "div");
                        builder.AddAttribute(65, "class", "row justify-content-center");
                        builder.OpenElement(66, "div");
                        builder.AddAttribute(67, "class", "col-lg-8 text-center");
                        // About sections have no subtitle. The heading and text share the centered
                        // col-lg-8 column, which is closed with the three enclosing divs below.
                        builder.OpenElement(68, "h2");
                        builder.AddContent(69, section.Title);
                        builder.CloseElement();
                        builder.AddMarkupContent(70, "\r\n                                ");
                        builder.OpenElement(71, "div");
                        builder.AddAttribute(72, "class", "about-text mt-3");
                        builder.AddContent(73, RichContent(section.Content));
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        break;

                    case CmsSectionType.CallToAction:
                        builder.OpenElement(74, "div");
                        builder.AddAttribute(75, "class", "landing-cta landing-animate");
                        builder.OpenElement(76, "div");
                        builder.AddAttribute(77, "class", "container");
                        builder.OpenElement(78, "h2");
                        builder.AddContent(79, section.Title);
                        builder.CloseElement();
                        builder.AddMarkupContent(80, "\r\n                        ");
                        // The sanitized content sits directly in the container between the heading
                        // and the fixed Create Account button, with no wrapper of its own.
                        builder.AddContent(81, RichContent(section.Content));
                        builder.AddMarkupContent(82, "\r\n                        ");
                        builder.AddMarkupContent(83, "<div class=\"mt-4\"><a href=\"register\" class=\"btn-hero-primary\">Create Account</a></div>");
                        builder.CloseElement();
                        builder.CloseElement();
                        break;

                    default:
                        builder.OpenElement(84, "div");
                        // CssClass is appended without a null check. A null value concatenates as
                        // empty and leaves the class string ending in a space.
                        builder.AddAttribute(85, "class", "landing-section landing-animate " + section.CssClass);
                        builder.OpenElement(86, "div");
                        builder.AddAttribute(87, "class", "container");
                        builder.OpenElement(88, "h2");
                        builder.AddContent(89, section.Title);
                        builder.CloseElement();
                        builder.AddMarkupContent(90, "\r\n                        ");
                        builder.AddContent(91, RichContent(section.Content));
                        builder.CloseElement();
                        builder.CloseElement();
                        break;
                }
            }
        }
        else if (_isLoading)
        {
            // The spinner fills the full viewport height, so the page keeps its size until the
            // sections arrive.
            builder.AddMarkupContent(92, "<div class=\"landing-hero hero-gradient d-flex align-items-center justify-content-center\" style=\"min-height: 100vh;\"><div class=\"spinner-border text-light\" style=\"width: 3rem; height: 3rem;\"></div></div>");
        }
    }

    protected override async Task OnInitializedAsync()
    {
        try
        {
            // The CMS page is looked up by the id "landing".
            _page = await CmsService.GetPageAsync("landing");
        }
        catch (Exception)
        {
            // Any exception from the service leads here. The fallback is a single hero section, so
            // the landing page still shows a title and buttons. The trailing positional arguments
            // follow the section record's parameter order.
            _page = new FenneVik.Shared.DTOs.Cms.CmsPageDto(
                PageId: "landing",
                Sections: new()
                {
                    new FenneVik.Shared.DTOs.Cms.CmsPageSectionDto(
                        SectionId: "fallback-hero",
                        PageId: "landing",
                        SectionType: CmsSectionType.Hero,
                        Title: "Welcome to Solvilor",
                        Content: "<p>An immersive MMO shooter experience. Build, trade, craft, and conquer in a persistent universe.</p>",
                        Subtitle: "The Next Generation MMO Shooter",
                        ImageUrl: null,
                        VideoUrl: null,
                        BackgroundImageUrl: null,
                        CssClass: "hero-gradient",
                        0,
                        true,
                        DateTimeOffset.UtcNow,
                        null,
                        "solvilor")
                }
            );
        }
        finally
        {
            // Runs on success and on failure alike, so the spinner branch is never taken again
            // after initialization.
            _isLoading = false;
        }
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Checking firstRender means init runs once per component instance, not after every
        // re-render.
        if (firstRender)
        {
            try
            {
                // Any exception is swallowed. Without JavaScript the page still renders, only
                // without the animations started here.
                await JS.InvokeVoidAsync("landingAnimations.init");
            }
            catch
            {
                // JS not available, skip animations
            }
        }
    }

    /// <summary>
    /// The sanitizer's output is cast to MarkupString, which Blazor inserts as raw HTML. Every CMS
    /// Content value in this component goes through this method.
    /// </summary>
    private static MarkupString RichContent(string content)
    {
        return (MarkupString)InputSanitizer.SanitizeRichContent(content);
    }

    /// <summary>
    /// Only an absolute http or https link may become an iframe source; any other scheme (javascript:,
    /// data:) would run in the page.
    /// </summary>
    private static bool IsWebUrl(string? url) =>
        Uri.TryCreate(url, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeHttp);

    /// <summary>
    /// Used only by the Hero case to add an optional background image to the section's style
    /// attribute.
    /// </summary>
    private static string GetBackgroundStyle(FenneVik.Shared.DTOs.Cms.CmsPageSectionDto section)
    {
        if (!string.IsNullOrEmpty(section.BackgroundImageUrl))
        {
            // The URL is placed inside single quotes in a CSS url() and paired with cover sizing
            // and centering.
            return $"background-image: url('{section.BackgroundImageUrl}'); background-size: cover; background-position: center;";
        }
        return "";
    }

    /// <summary>
    /// Pairs with the init call in OnAfterRenderAsync. Any exception from the JavaScript call is
    /// ignored, so disposal always completes.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        try
        {
            await JS.InvokeVoidAsync("landingAnimations.destroy");
        }
        catch
        {
            // JS not available on pre-render reconnect
        }
    }
}
