/*
 * Records for podcast episode data: summaries gathered into a paged list response, plus create and
 * update requests that share the same fields.
 */
namespace FenneVik.Shared.DTOs.Social;

public record PodcastEpisodeSummaryDto(
    string EpisodeId,
    int EpisodeNumber,
    string Title,
    string ThumbnailUrl,
    int DurationSeconds,
    string Status,
    DateTimeOffset? PublishedAt);

public record PodcastEpisodeListResponse(
    List<PodcastEpisodeSummaryDto> Episodes,
    int TotalCount,
    string? NextPageToken);

/// <summary>
/// Optional string and list parameters default to null despite their non-nullable types, so an
/// omitted AudioUrl or Tags arrives as null, not empty.
/// </summary>
public record CreatePodcastEpisodeRequest(
    int EpisodeNumber,
    string Title,
    string Description,
    string AudioUrl = null!,
    string YouTubeUrl = null!,
    string ThumbnailUrl = null!,
    int DurationSeconds = 0,
    List<string> Tags = null!,
    string GuestName = null!,
    string GuestBio = null!);

/// <summary>
/// Has the same parameters and defaults as the create request.
/// </summary>
public record UpdatePodcastEpisodeRequest(
    int EpisodeNumber,
    string Title,
    string Description,
    string AudioUrl = null!,
    string YouTubeUrl = null!,
    string ThumbnailUrl = null!,
    int DurationSeconds = 0,
    List<string> Tags = null!,
    string GuestName = null!,
    string GuestBio = null!);
