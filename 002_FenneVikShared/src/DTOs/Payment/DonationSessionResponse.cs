/*
 * Returns a session URL and donation id with donation, fee and total amounts.
 */
namespace FenneVik.Shared.DTOs.Payment;

public record DonationSessionResponse(
    string SessionUrl,
    string DonationId,
    decimal DonationAmount,
    decimal FeeAmount,
    decimal TotalCharged
);
