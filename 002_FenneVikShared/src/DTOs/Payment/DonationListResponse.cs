/*
 * Wraps a list of donation records with a separate total count.
 */
namespace FenneVik.Shared.DTOs.Payment;

public record DonationListResponse(
    List<DonationDto> Donations,
    int TotalCount
);
