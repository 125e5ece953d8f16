/*
 * Bundles a confirmed donation's id, status and amount with donation statistics.
 */
namespace FenneVik.Shared.DTOs.Payment;

public record ConfirmDonationResponse(
    string DonationId,
    string Status,
    decimal Amount,
    DonationStatsResponse Stats
);
