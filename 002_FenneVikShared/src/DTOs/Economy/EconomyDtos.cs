/*
 * Immutable positional records carrying economy data: currency flow totals, top traded items,
 * point-in-time snapshots, a snapshot list with From and To bounds, and transaction log entries.
 */
using System;
using System.Collections.Generic;

namespace FenneVik.Shared.DTOs.Economy;

public record EconomyCurrencyFlowDto(
    long TotalEarned,
    long TotalSpent,
    long NetFlow,
    int TransactionCount);

public record EconomyTopItemDto(
    string ItemDefinitionId,
    string ItemName,
    int TradeCount,
    long TotalVolume,
    int AveragePrice,
    double PriceChange7d);

public record EconomySnapshotDto(
    DateTimeOffset Timestamp,
    long TotalPremium,
    long TotalSoft,
    int ActiveListings,
    int TradesCompleted,
    long TradeVolumeGold,
    double InflationIndex,
    int ActiveVendors);

/// <summary>
/// Record equality compares the Snapshots list by reference, not by its contents.
/// </summary>
public record EconomySnapshotListResponse(
    List<EconomySnapshotDto> Snapshots,
    DateTimeOffset From,
    DateTimeOffset To);

/// <summary>
/// CurrencyType and TransactionType are plain ints, so these records give their values no meaning.
/// </summary>
public record TransactionLogEntryDto(
    string TransactionId,
    string UserId,
    string Username,
    int CurrencyType,
    int TransactionType,
    long Amount,
    long BalanceAfter,
    string Description,
    string ReferenceId,
    DateTimeOffset CreatedAt);
