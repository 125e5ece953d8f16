using System.Text.Json;

namespace FenneVik.Shared.DTOs.Dashboard;

/// <summary>
/// Represents a single audit log entry for dashboard display.
/// </summary>
public record AuditLogEntryDto(
    string ActionId,
    string AdminUserId,
    string AdminUsername,
    string ActionType,
    string TargetEntityType,
    string TargetEntityId,
    string Description,
    Dictionary<string, JsonElement> Metadata,
    DateTimeOffset PerformedAt
);

/// <summary>
/// Response containing a list of audit log entries with pagination metadata.
/// </summary>
public record AuditLogListResponse(
    List<AuditLogEntryDto> Entries,
    int TotalCount
);
