using FenneVik.Shared.Enums;
using System.Text.Json.Serialization;

namespace FenneVik.Shared.DTOs.GameServer;

/// <summary>
/// Request DTO for updating an existing alert rule.
/// </summary>
/// <param name="Name">Updated rule name (optional).</param>
/// <param name="Threshold">Updated threshold value (optional).</param>
/// <param name="Severity">Updated severity level (optional).</param>
/// <param name="CooldownMinutes">Updated cooldown duration (optional).</param>
/// <param name="IsEnabled">Updated enabled status (optional).</param>
public record UpdateAlertRuleRequest(
    [property: JsonPropertyName("name")] string? Name,
    [property: JsonPropertyName("threshold")] double? Threshold,
    [property: JsonPropertyName("severity")] AlertSeverity? Severity,
    [property: JsonPropertyName("cooldownMinutes")] int? CooldownMinutes,
    [property: JsonPropertyName("isEnabled")] bool? IsEnabled);
