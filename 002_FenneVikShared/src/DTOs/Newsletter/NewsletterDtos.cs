/*
 * String constants for subscriber sources, subscriber and newsletter states, and newsletter target
 * audiences, grouped into four static classes.
 */
namespace FenneVik.Shared.DTOs.Newsletter;

// ── Constants ─────────────────────────────────────────────────────

public static class SubscriberSource
{
    public const string Landing = "landing";
    public const string Registration = "registration";
    public const string Settings = "settings";
    public const string Admin = "admin";
}

public static class SubscriberStatus
{
    /// <summary>
    /// Status values are capitalized, while source and target-group values are lowercase. Ordinal
    /// comparison is case-sensitive, so active does not equal Active.
    /// </summary>
    public const string Active = "Active";
    public const string Unsubscribed = "Unsubscribed";
}

public static class NewsletterStatus
{
    public const string Draft = "Draft";
    public const string Sending = "Sending";
    public const string Sent = "Sent";
}

public static class TargetGroup
{
    public const string Players = "players";
    public const string Subscribers = "subscribers";
    public const string All = "all";
    public const string Vip = "vip";
}
