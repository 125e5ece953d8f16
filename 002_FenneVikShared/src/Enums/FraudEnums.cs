/*
 * Defines fraud severities, alert states, response actions and rule kinds, each numbered from
 * zero.
 */
namespace FenneVik.Shared.Enums;

/// <summary>
/// Low is zero and Critical three, so numeric comparison follows declaration order.
/// </summary>
public enum FraudSeverity
{
    Low,
    Medium,
    High,
    Critical
}

public enum FraudAlertStatus
{
    Open,
    UnderReview,
    Confirmed,
    Dismissed,
    AutoResolved
}

public enum FraudAction
{
    FlagForReview,
    AutoDelist,
    TempSuspendTrading,
    NotifyAdmins,
    AutoBan
}

public enum FraudRuleType
{
    RapidTrade,
    PriceManipulation,
    CurrencyAnomaly,
    LoginGeography,
    DuplicateAccount,
    TradeWash
}
