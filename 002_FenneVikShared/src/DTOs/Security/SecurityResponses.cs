namespace FenneVik.Shared.DTOs.Security;

/// <summary>
/// Represents the MFA enrollment status of the authenticated user.
/// </summary>
public record MfaStatusResponse(
    bool IsEnabled,
    DateTimeOffset? EnabledAt
);

/// <summary>
/// Represents a single entry in the user's login history.
/// </summary>
public record LoginHistoryDto(
    string UserId,
    DateTimeOffset Timestamp,
    string IpAddress,
    string UserAgent,
    string Location,
    bool Success
);

/// <summary>
/// Represents a paginated response for the user's login history.
/// </summary>
public record LoginHistoryResponse(
    List<LoginHistoryDto> Entries,
    int TotalCount
);

/// <summary>
/// Represents an active session for the authenticated user.
/// </summary>
public record ActiveSessionDto(
    string SessionId,
    string IpAddress,
    string UserAgent,
    string DeviceType,
    DateTimeOffset CreatedAt,
    DateTimeOffset LastActive,
    bool IsCurrent
);
