using System.ComponentModel.DataAnnotations;
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Security;

/// <summary>
/// Detailed fraud alert DTO for API responses.
/// </summary>
public record FraudAlertDetailDto(
    string AlertId,
    string UserId,
    string Username,
    string RuleId,
    FraudRuleType RuleType,
    string RuleName,
    FraudSeverity Severity,
    FraudAlertStatus Status,
    FraudAction ActionTaken,
    string Description,
    string Evidence,
    DateTimeOffset DetectedAt,
    DateTimeOffset? ReviewedAt,
    string? ReviewedBy,
    string? ReviewNotes);

/// <summary>
/// Response DTO for fraud alert list.
/// </summary>
public record FraudAlertDetailListResponse(
    List<FraudAlertDetailDto> Alerts,
    int TotalCount,
    int OpenCount);
