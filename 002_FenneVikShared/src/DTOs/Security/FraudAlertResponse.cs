/*
 * Positional records that carry fraud-review data: a request setting an alert's status with
 * optional notes, per-player risk profiles with a list wrapper, and aggregate rule and alert
 * statistics.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Security;

public record ReviewFraudAlertRequest(FraudAlertStatus Status, string? Notes);

public record PlayerRiskProfileDto(
    string UserId,
    string Username,
    double RiskScore,
    int TotalAlerts,
    int ConfirmedAlerts,
    int DismissedAlerts,
    int OpenAlerts,
    List<string> ActiveViolationTypes,
    DateTimeOffset? LastAlertAt,
    DateTimeOffset UpdatedAt);

public record PlayerRiskProfileListResponse(List<PlayerRiskProfileDto> Profiles, int TotalCount);

/// <summary>
/// The two dictionaries map alert type and severity names, as strings, to alert counts.
/// </summary>
public record FraudStatsDto(
    int TotalRules,
    int EnabledRules,
    int TotalAlerts,
    int OpenAlerts,
    int ConfirmedAlerts,
    int DismissedAlerts,
    int HighRiskPlayers,
    Dictionary<string, int> AlertsByType,
    Dictionary<string, int> AlertsBySeverity);
