using Ganss.Xss;

namespace FenneVik.Shared.Services;

/// <summary>
/// Cleans user and CMS supplied HTML with the HtmlSanitizer library before it is rendered as markup.
/// </summary>
public static class InputSanitizer
{
    private static readonly HtmlSanitizer RichContentSanitizer = new();

    /// <summary>
    /// Keeps ordinary formatting markup and drops scripts, event handlers and other active content.
    /// </summary>
    public static string SanitizeRichContent(string content) =>
        string.IsNullOrEmpty(content) ? string.Empty : RichContentSanitizer.Sanitize(content);
}
