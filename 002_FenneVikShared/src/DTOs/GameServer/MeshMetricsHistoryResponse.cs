using System.Collections.Generic;
using System;

namespace FenneVik.Shared.DTOs.GameServer;

/// <summary>
/// Mesh-metrics history response. <see cref="Snapshots"/> holds the
/// snapshots of the <c>[from, to]</c> window given by
/// <see cref="From"/> / <see cref="To"/>.
/// </summary>
public record MeshMetricsHistoryResponse(
    List<MeshMetricsSnapshotDto>  Snapshots,
    DateTimeOffset                From,
    DateTimeOffset                To
);
