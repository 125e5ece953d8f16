/*
 * Declares newsletter subscriptions and posts: two subscribe variants that share one request type,
 * unsubscribe, reading and updating the caller's subscription and per-site subscriptions,
 * subscriber stats and post listing by optional site, post create, update and delete, sending a
 * post, and sending a transactional email.
 */
using FenneVik.Shared.DTOs.Newsletter;

namespace FenneVik.Contracts.Services;

public interface INewsletterService
{
    Task<NewsletterSubscriberDto> SubscribeAsync(SubscribeNewsletterRequest request);
    Task<NewsletterSubscriberDto> SubscribeAuthenticatedAsync(SubscribeNewsletterRequest request);
    Task UnsubscribeAsync(UnsubscribeRequest request);
    /// <summary>
    /// The result is nullable, so callers must handle null.
    /// </summary>
    Task<NewsletterSubscriberDto?> GetMySubscriptionAsync();
    Task<NewsletterSubscriberDto> UpdateSubscriptionAsync(UpdateSubscriptionRequest request);
    Task<NewsletterSubscriberDto> UpdateSiteSubscriptionsAsync(UpdateSiteSubscriptionsRequest request);
    Task<SubscriberStatsDto> GetSubscriberStatsAsync(string? siteId = null);
    Task<NewsletterListResponse> GetNewsletterPostsAsync(string? siteId = null);
    Task<NewsletterPostDto> GetNewsletterPostAsync(string postId);
    Task<NewsletterPostDto> CreateNewsletterPostAsync(CreateNewsletterPostRequest request);
    Task<NewsletterPostDto> UpdateNewsletterPostAsync(string postId, UpdateNewsletterPostRequest request);
    Task DeleteNewsletterPostAsync(string postId);
    /// <summary>
    /// Sending returns the post DTO, while SendTransactionalEmailAsync returns an EmailSendResult.
    /// </summary>
    Task<NewsletterPostDto> SendNewsletterAsync(string postId);
    Task<EmailSendResult> SendTransactionalEmailAsync(SendTransactionalEmailRequest request);
}
