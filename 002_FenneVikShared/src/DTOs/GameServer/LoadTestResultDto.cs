using System;
using System.Collections.Generic;
using System.Text.Json;

namespace FenneVik.Shared.DTOs.GameServer;

/// <summary>
/// A single saved load-test result.
/// </summary>
public record LoadTestResultDto(
    string                            TestId,
    string                            Name,
    int                               SimulatedPlayers,
    int                               PeakPlayers,
    double                            AverageTickRate,
    double                            MinTickRate,
    double                            AverageLatencyMs,
    double                            P99LatencyMs,
    int                               ErrorCount,
    DateTimeOffset                    StartedAt,
    DateTimeOffset                    CompletedAt,
    TimeSpan                          Duration,
    Dictionary<string, JsonElement>?  Metadata
);
