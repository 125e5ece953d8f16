using System.ComponentModel.DataAnnotations;
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Security;

/// <summary>
/// Request DTO for updating an existing fraud rule.
/// </summary>
public record UpdateFraudRuleRequest(
    string? Name = null,
    string? Description = null,
    double? Threshold = null,
    int? WindowMinutes = null,
    FraudAction? Action = null,
    FraudSeverity? Severity = null,
    bool? IsEnabled = null,
    bool? IsTestMode = null);

/// <summary>
/// Response DTO for fraud rule list.
/// </summary>
public record FraudRuleListResponse(List<FraudRuleDto> Rules, int TotalCount);
