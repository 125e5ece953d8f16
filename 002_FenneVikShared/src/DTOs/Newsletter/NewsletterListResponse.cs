/*
 * Carries a list of post summaries together with a separate integer total.
 */
namespace FenneVik.Shared.DTOs.Newsletter;

public record NewsletterListResponse(
    List<NewsletterPostSummaryDto> Posts,
    int TotalCount);
