namespace FenneVik.Shared.DTOs.Dashboard;

/// <summary>
/// Request model for querying audit logs with optional filtering.
/// </summary>
public record AuditLogQueryRequest
{
    /// <summary>
    /// Optional filter by admin user ID. Returns logs for all admins if not specified.
    /// </summary>
    public string? AdminUserId { get; init; }

    /// <summary>
    /// Optional filter by action type (e.g., "UserUpdated", "UserBanned").
    /// </summary>
    public string? ActionType { get; init; }

    /// <summary>
    /// Optional filter by target entity type (e.g., "User", "Order").
    /// </summary>
    public string? TargetEntityType { get; init; }

    /// <summary>
    /// Optional start date for time range filtering.
    /// </summary>
    public DateTimeOffset? DateFrom { get; init; }

    /// <summary>
    /// Optional end date for time range filtering.
    /// </summary>
    public DateTimeOffset? DateTo { get; init; }
}
