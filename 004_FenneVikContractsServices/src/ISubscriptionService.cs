/*
 * Declares the member subscription contract for reading status, creating and cancelling a
 * subscription, plus admin statistics. It uses DTOs from the shared Payment namespace.
 */
using FenneVik.Shared.DTOs.Payment;

namespace FenneVik.Contracts.Services;

public interface ISubscriptionService
{
    // ── Member Subscriptions ─────────────────────────────
    Task<SubscriptionStatusResponse> GetSubscriptionStatusAsync();
    Task<CreateSubscriptionResponse> CreateSubscriptionAsync(CreateSubscriptionRequest request);
    Task CancelSubscriptionAsync(CancelSubscriptionRequest request);

    // ── Admin ────────────────────────────────────────────
    Task<AdminSubscriptionStatsResponse> GetAdminStatsAsync();
}
