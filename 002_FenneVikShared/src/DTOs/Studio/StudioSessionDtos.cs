namespace FenneVik.Shared.DTOs.Studio;

/// <summary>Studio session response DTO.</summary>
public record StudioSessionDto(
    string SessionId,
    string Title,
    string? Description,
    string HostUserId,
    string HostUsername,
    string Status,
    string? LiveKitRoomName,
    List<SessionParticipantDto> Participants,
    string? LinkedEpisodeId,
    string? ScheduledAt,
    string? StartedAt,
    string? StoppedAt,
    int? DurationSeconds,
    string? CompositeRecordingUrl,
    string CreatedAt,
    string UpdatedAt);

/// <summary>Session participant DTO.</summary>
public record SessionParticipantDto(
    string UserId,
    string Username,
    string Role,
    string? JoinedAt,
    string? LeftAt);

/// <summary>Studio session list response.</summary>
public record StudioSessionListResponse(
    List<StudioSessionDto> Sessions,
    int TotalCount);

/// <summary>Join token response.</summary>
public record JoinTokenResponse(string Token, string LiveKitUrl);

/// <summary>Request to invite a guest.</summary>
public record InviteGuestRequest(string GuestName, string? GuestEmail);
