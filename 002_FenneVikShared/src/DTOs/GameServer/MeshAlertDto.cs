using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.GameServer;

/// <summary>
/// A single evaluated mesh alert.
/// </summary>
public record MeshAlertDto(
    string AlertId,
    string RuleId,
    string RuleName,
    AlertSeverity Severity,
    AlertStatus Status,
    string WorkerId,
    string ZoneTag,
    MetricType Metric,
    double Value,
    double Threshold,
    string Message,
    DateTimeOffset DetectedAt,
    DateTimeOffset? AcknowledgedAt,
    DateTimeOffset? ResolvedAt,
    string? AcknowledgedBy);
