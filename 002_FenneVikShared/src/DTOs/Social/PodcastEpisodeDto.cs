namespace FenneVik.Shared.DTOs.Social;

/// <summary>A single podcast episode.</summary>
public record PodcastEpisodeDto(
    string EpisodeId,
    int EpisodeNumber,
    string Title,
    string Description,
    string? AudioUrl,
    string? YouTubeUrl,
    string? ThumbnailUrl,
    int DurationSeconds,
    string Status,
    List<string> Tags,
    string? GuestName,
    string? GuestBio,
    DateTimeOffset CreatedAt,
    DateTimeOffset? PublishedAt);
