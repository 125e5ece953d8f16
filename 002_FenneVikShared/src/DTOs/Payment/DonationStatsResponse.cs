/*
 * Aggregate figures: total raised, goal amount, and donor, monthly-donor and people-helped counts.
 */
namespace FenneVik.Shared.DTOs.Payment;

public record DonationStatsResponse(
    decimal TotalRaised,
    int DonorCount,
    int PeopleHelped,
    decimal GoalAmount,
    int MonthlyDonorCount
);
