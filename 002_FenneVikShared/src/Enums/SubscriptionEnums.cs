/*
 * Defines subscription states and two tiers; Free is tier zero.
 */
namespace FenneVik.Shared.Enums;

public enum SubscriptionStatus
{
    Active,
    Cancelled,
    PastDue,
    Expired,
    Trialing
}

public enum SubscriptionTier
{
    Free,
    Vip
}
