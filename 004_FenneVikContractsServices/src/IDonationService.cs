/*
 * Declares donation calls: stats, creating a donation session, confirming a donation by its
 * session ID, and listing the caller's donations.
 */
using FenneVik.Shared.DTOs.Payment;

namespace FenneVik.Contracts.Services;

public interface IDonationService
{
    Task<DonationStatsResponse> GetStatsAsync();
    Task<DonationSessionResponse> CreateDonationSessionAsync(CreateDonationSessionRequest request);
    Task<ConfirmDonationResponse> ConfirmDonationAsync(string sessionId);
    Task<DonationListResponse> GetMyDonationsAsync();
}
