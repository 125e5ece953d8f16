namespace FenneVik.Shared.Enums;

/// <summary>
/// Canonical site identifiers used in JWT "site" claim, SignalR presence,
/// and header-user endpoint validation. All site IDs in the system should
/// reference these constants rather than using inline string literals.
/// </summary>
public static class SiteId
{
    public const string Solvilor = "solvilor";
    public const string CaldenexSociety = "society";
    public const string SysaZa = "zoo";
    public const string CaldenexSims = "sims";

    /// <summary>
    /// Comparison is ordinal and case-sensitive, so "Zoo" or "SIMS" fail; null and empty are
    /// rejected before the lookup.
    /// </summary>
    public static bool IsValid(string siteId) =>
        !string.IsNullOrEmpty(siteId) && All.Contains(siteId);

    /// <summary>
    /// The fallback site ID used when no site can be determined from
    /// the path, heartbeat source, or JWT claim.
    /// </summary>
    public static string Default => Solvilor;

    /// <summary>
    /// Public mutable array: writing an element changes what IsValid accepts for every caller.
    /// </summary>
    public static readonly string[] All =
    [
        Solvilor,
        CaldenexSociety,
        SysaZa,
        CaldenexSims
    ];
}
