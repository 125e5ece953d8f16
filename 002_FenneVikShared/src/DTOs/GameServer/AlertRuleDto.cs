using FenneVik.Shared.Enums;
using System.Text.Json.Serialization;

namespace FenneVik.Shared.DTOs.GameServer;

/// <summary>
/// Response DTO representing an alert rule.
/// </summary>
/// <param name="RuleId">Unique alert rule identifier.</param>
/// <param name="Name">Human-readable name for the alert rule.</param>
/// <param name="Metric">Metric type being monitored.</param>
/// <param name="Operator">Comparison operator for threshold evaluation.</param>
/// <param name="Threshold">Threshold value that triggers the alert.</param>
/// <param name="Severity">Alert severity level.</param>
/// <param name="CooldownMinutes">Minimum minutes between repeated notifications for the same rule.</param>
/// <param name="IsEnabled">Whether the alert rule is actively evaluated.</param>
/// <param name="CreatedAt">When the alert rule was created.</param>
/// <param name="LastTriggeredAt">When the alert rule last triggered, if ever.</param>
public record AlertRuleDto(
    [property: JsonPropertyName("ruleId")] string RuleId,
    [property: JsonPropertyName("name")] string Name,
    [property: JsonPropertyName("metric")] MetricType Metric,
    [property: JsonPropertyName("operator")] AlertOperator Operator,
    [property: JsonPropertyName("threshold")] double Threshold,
    [property: JsonPropertyName("severity")] AlertSeverity Severity,
    [property: JsonPropertyName("cooldownMinutes")] int CooldownMinutes,
    [property: JsonPropertyName("isEnabled")] bool IsEnabled,
    [property: JsonPropertyName("createdAt")] DateTimeOffset CreatedAt,
    [property: JsonPropertyName("lastTriggeredAt")] DateTimeOffset? LastTriggeredAt);
