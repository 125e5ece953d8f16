/*
 * Lighter post record without preview text or HTML content; SiteId still defaults to "solvilor".
 */
namespace FenneVik.Shared.DTOs.Newsletter;

public record NewsletterPostSummaryDto(
    string PostId,
    string Subject,
    string Status,
    string TargetGroup,
    int RecipientCount,
    DateTimeOffset CreatedAt,
    DateTimeOffset? SentAt,
    string SiteId = "solvilor");
