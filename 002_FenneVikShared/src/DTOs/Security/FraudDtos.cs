using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Security;

/// <summary>
/// Fraud rule definition
/// </summary>
public record FraudRuleDto(
    string RuleId,
    FraudRuleType RuleType,
    string Name,
    string Description,
    double Threshold,
    int WindowMinutes,
    FraudAction Action,
    FraudSeverity Severity,
    bool IsEnabled,
    bool IsTestMode,
    int TriggerCount,
    DateTimeOffset CreatedAt,
    DateTimeOffset? LastTriggeredAt
);

/// <summary>
/// Create fraud rule request
/// </summary>
public record CreateFraudRuleRequest(
    FraudRuleType RuleType,
    string Name,
    string Description,
    double Threshold,
    int WindowMinutes,
    FraudAction Action,
    FraudSeverity Severity,
    bool IsTestMode = false
);
