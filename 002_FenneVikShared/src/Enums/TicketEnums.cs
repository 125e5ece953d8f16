/*
 * Defines ticket types, categories, sources, states and priorities, each numbered from zero in
 * declaration order.
 */
namespace FenneVik.Shared.Enums;

public enum TicketType
{
    BugReport,
    SupportRequest,
    Feedback,
    Moderation,
}

public enum TicketCategory
{
    DashboardBug,
    GameBug,
    AccountIssue,
    PaymentIssue,
    TradingIssue,
    InventoryIssue,
    GeneralSupport,
    FeatureRequest,
    Other,
}

public enum TicketSource
{
    Dashboard,
    Game,
    Mobile,
}

public enum TicketStatus
{
    Open,
    UnderReview,
    Accepted,
    InProgress,
    WaitingOnUser,
    Resolved,
    Closed,
    WontFix,
    Duplicate,
}

public enum TicketPriority
{
    /// <summary>
    /// Low is zero and Critical three, so priorities compare numerically in declaration order.
    /// </summary>
    Low,
    Normal,
    High,
    Critical,
}
