using System;
using System.Collections.Generic;
using System.Text.Json;

namespace FenneVik.Shared.DTOs.GameServer;

/// <summary>
/// External load-test result payload. It carries the same measurements as
/// <see cref="LoadTestResultDto"/> but no <c>TestId</c>, so external
/// callers don't have to supply one.
/// </summary>
public record ImportLoadTestRequest(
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
    Dictionary<string, JsonElement>?  Metadata = null
);
