/*
 * Immutable record of zone, plot and property counts stamped with a Timestamp.
 */
using System;

namespace FenneVik.Shared.DTOs.Territory;

/// <summary>
/// The record checks no relation among its counts.
/// </summary>
public record TerritoryStatsDto(
    int TotalZones,
    int TotalPlots,
    int ClaimedPlots,
    int ContestedPlots,
    int RestrictedPlots,
    int AvailablePlots,
    int TotalProperties,
    int ActiveProperties,
    int AbandonedProperties,
    DateTimeOffset Timestamp
);
