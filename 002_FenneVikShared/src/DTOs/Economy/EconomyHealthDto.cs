/*
 * Immutable economy snapshot with status, premium and soft currency totals, vendor and listing
 * counts, inflation index, day and week flows, and top traded items.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Economy;

public record EconomyHealthDto(
    EconomyHealthStatus OverallStatus,
    long TotalPremiumCirculation,
    long TotalSoftCirculation,
    int ActiveVendors,
    int ActiveMarketplaceListings,
    double InflationIndex,
    EconomyCurrencyFlowDto TodayFlow,
    EconomyCurrencyFlowDto WeekFlow,
    List<EconomyTopItemDto> TopTradedItems,
    DateTimeOffset Timestamp);
