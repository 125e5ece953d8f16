namespace FenneVik.Shared.DTOs.Studio;

/// <summary>
/// Request to create a new Studio session.
/// </summary>
public record CreateStudioSessionRequest(
    string Title,
    string Description,
    string ScheduledAt
);

/// <summary>
/// Request to update an existing Studio session.
/// </summary>
public record UpdateStudioSessionRequest(
    string Title,
    string Description,
    string ScheduledAt,
    string? LinkedEpisodeId
);
