using FenneVik.Shared.DTOs.Social;

namespace FenneVik.Contracts.Services;

/// <summary>
/// Service for managing podcast episodes — both public (web embed) and admin (dashboard).
/// </summary>
public interface IPodcastService
{
    // ── Public (no auth) ─────────────────────────────────

    /// <summary>Get published podcast episodes, paginated.</summary>
    Task<PodcastEpisodeListResponse> GetPublishedEpisodesAsync(string? pageToken = null);

    /// <summary>Get a single published episode by ID.</summary>
    Task<PodcastEpisodeDto> GetEpisodeAsync(string episodeId);

    // ── Admin (auth required, CanManageNews) ─────────────

    /// <summary>Get all episodes, optionally filtered by status, paginated.</summary>
    Task<PodcastEpisodeListResponse> GetAllEpisodesAsync(string? status = null, string? pageToken = null);

    /// <summary>Create a new podcast episode. Status auto-set to Draft.</summary>
    Task<PodcastEpisodeDto> CreateEpisodeAsync(CreatePodcastEpisodeRequest request);

    /// <summary>Update an existing episode's metadata.</summary>
    Task<PodcastEpisodeDto> UpdateEpisodeAsync(string episodeId, UpdatePodcastEpisodeRequest request);

    /// <summary>Publish an episode (sets status to Published + PublishedAt).</summary>
    Task<PodcastEpisodeDto> PublishEpisodeAsync(string episodeId);

    /// <summary>Archive an episode.</summary>
    Task<PodcastEpisodeDto> ArchiveEpisodeAsync(string episodeId);

    /// <summary>Delete an episode.</summary>
    Task DeleteEpisodeAsync(string episodeId);
}
