using FenneVik.Shared.Enums;
using System.Text.Json.Serialization;

namespace FenneVik.Shared.DTOs.GameServer;

/// <summary>
/// Request DTO for creating a new alert rule.
/// </summary>
/// <param name="Name">Human-readable name for the alert rule.</param>
/// <param name="Metric">Metric type to monitor.</param>
/// <param name="Operator">Comparison operator for threshold evaluation.</param>
/// <param name="Threshold">Threshold value that triggers the alert.</param>
/// <param name="Severity">Alert severity level.</param>
/// <param name="CooldownMinutes">Minimum minutes between repeated notifications.</param>
public record CreateAlertRuleRequest(
    [property: JsonPropertyName("name")] string Name,
    [property: JsonPropertyName("metric")] MetricType Metric,
    [property: JsonPropertyName("operator")] AlertOperator Operator,
    [property: JsonPropertyName("threshold")] double Threshold,
    [property: JsonPropertyName("severity")] AlertSeverity Severity,
    [property: JsonPropertyName("cooldownMinutes")] int CooldownMinutes = 5);
