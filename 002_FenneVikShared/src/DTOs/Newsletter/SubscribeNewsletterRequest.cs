/*
 * Only Email is required; the three preference flags default true, Source to "landing".
 */
namespace FenneVik.Shared.DTOs.Newsletter;

public record SubscribeNewsletterRequest(
    string Email,
    string? Name = null,
    bool MarketingEmails = true,
    bool ProductUpdates = true,
    bool EventNotifications = true,
    string Source = "landing",
    string? SiteId = null);
