namespace FenneVik.Shared.DTOs.Newsletter;

/// <summary>
/// Full post view; SiteId falls back to "solvilor" when a caller omits it.
/// </summary>
public record NewsletterPostDto(
    string PostId,
    string Subject,
    string PreviewText,
    string HtmlContent,
    string Status,
    string TargetGroup,
    int RecipientCount,
    string CreatedBy,
    DateTimeOffset CreatedAt,
    DateTimeOffset? SentAt,
    string SiteId = "solvilor");
