/*
 * Declares the asynchronous contract for fraud handling: creating, updating and deleting rules by
 * string id, paged alert listing with an optional status filter, alert review, paged player risk
 * profiles and aggregate statistics.
 */
using FenneVik.Shared.DTOs.Security;
using FenneVik.Shared.Enums;

namespace FenneVik.Contracts.Services;

public interface IFraudService
{
    // Rules
    Task<FraudRuleListResponse>    GetRulesAsync();
    Task<FraudRuleDto>             CreateRuleAsync(CreateFraudRuleRequest request);
    Task                           UpdateRuleAsync(string ruleId, UpdateFraudRuleRequest request);
    Task                           DeleteRuleAsync(string ruleId);

    // Alerts
    Task<FraudAlertDetailListResponse> GetAlertsAsync(FraudAlertStatus? status = null, int page = 1, int pageSize = 50);
    Task                               ReviewAlertAsync(string alertId, ReviewFraudAlertRequest request);
    /// <summary>
    /// Paging uses the same defaults as alert listing, page 1 with 50 entries per page.
    /// </summary>
    Task<PlayerRiskProfileListResponse> GetRiskProfilesAsync(int page = 1, int pageSize = 50);
    Task<FraudStatsDto>                GetStatsAsync();
}
