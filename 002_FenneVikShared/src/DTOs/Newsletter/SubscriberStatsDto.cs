/*
 * Three subscriber counts; nothing here enforces any relation between them.
 */
namespace FenneVik.Shared.DTOs.Newsletter;

public record SubscriberStatsDto(int TotalSubscribers, int ActiveSubscribers, int UnsubscribedCount);
