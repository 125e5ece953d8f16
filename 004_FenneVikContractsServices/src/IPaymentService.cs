/*
 * Declares the asynchronous payment contract: Stripe mode settings, hosted checkout sessions, an
 * embedded payment flow, payment history with refunds, and admin economy reporting. Each method
 * returns a DTO from the shared Payment or Economy namespaces.
 */
using FenneVik.Shared.DTOs.Economy;
using FenneVik.Shared.DTOs.Payment;

namespace FenneVik.Contracts.Services;

public interface IPaymentService
{
    // ── Stripe Settings (SuperAdmin) ─────────────────────
    Task<StripeSettingsResponse> GetStripeSettingsAsync();
    Task<StripeSettingsResponse> UpdateStripeModeAsync(UpdateStripeModeRequest request);

    // ── Checkout ─────────────────────────────────────────
    Task<CheckoutSessionResponse> CreateCheckoutSessionAsync(CreateCheckoutSessionRequest request);
    /// <summary>
    /// Checkout sessions are looked up by a string id, whereas payments below are keyed by Guid.
    /// </summary>
    Task<CheckoutStatusResponse> GetCheckoutStatusAsync(string sessionId);

    // ── Embedded Payment Element ─────────────────────────
    Task<PaymentConfigResponse> GetPaymentConfigAsync();
    Task<PaymentIntentResponse> CreatePaymentIntentAsync(CreatePaymentIntentRequest request);
    Task<CheckoutStatusResponse> ConfirmPaymentAsync(ConfirmPaymentRequest request);

    // ── Payments ─────────────────────────────────────────
    Task<PaymentListResponse> GetMyPaymentsAsync(int page = 1, int pageSize = 20);
    Task<PaymentDto> GetPaymentByIdAsync(Guid paymentId);
    Task<RefundResponse> RefundPaymentAsync(Guid paymentId, RefundRequest request);

    // ── Admin Economy ────────────────────────────────────
    Task<EconomyHealthDto> GetEconomyHealthAsync();
    Task<EconomySnapshotListResponse> GetSnapshotsAsync(DateTimeOffset from, DateTimeOffset to);
    /// <summary>
    /// All three filters default to null, and paging starts at page 1 with 50 rows per page;
    /// currency and transaction types are passed as plain ints.
    /// </summary>
    Task<TransactionLogResponse> GetTransactionLogAsync(
        int? currencyType = null, int? transactionType = null,
        string? userId = null, int page = 1, int pageSize = 50);
    Task<List<EconomyTopItemDto>> GetTopTradedItemsAsync(int days = 7, int limit = 10);
}
