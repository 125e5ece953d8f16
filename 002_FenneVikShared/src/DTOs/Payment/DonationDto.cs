/*
 * Immutable record for one donation: amount, fee, total charged, monthly flag, status, optional
 * donor name and message, timestamps.
 */
namespace FenneVik.Shared.DTOs.Payment;

public record DonationDto(
    string DonationId,
    decimal Amount,
    decimal FeeAmount,
    decimal TotalCharged,
    bool IsMonthly,
    string Status,
    string? DonorName,
    string? Message,
    DateTimeOffset CreatedAt,
    DateTimeOffset? CompletedAt
);
