/*
 * Declares the studio contract: recording sessions with start and stop, phone join tokens, episode
 * linking, markers, stored recordings, a video editor with rendering, and invites. Guests without
 * an account join through an invite token. Sessions, markers, recordings and edits are addressed
 * by string ids. Once created under a session, markers, recordings and edits are changed by their
 * own id.
 */
using FenneVik.Shared.DTOs.Studio;

namespace FenneVik.Contracts.Services;

public interface IStudioService
{
    // ── Sessions ──
    Task<StudioSessionDto> CreateSessionAsync(CreateStudioSessionRequest request);
    /// <summary>
    /// statusFilter is an optional string rather than an enum, and it defaults to null.
    /// </summary>
    Task<StudioSessionListResponse> GetSessionsAsync(string? statusFilter = null);
    Task<StudioSessionDto> GetSessionAsync(string sessionId);
    Task<StudioSessionDto> UpdateSessionAsync(string sessionId, UpdateStudioSessionRequest request);
    Task DeleteSessionAsync(string sessionId);

    // ── Recording ──
    Task<StudioSessionDto> StartRecordingAsync(string sessionId);
    Task<StudioSessionDto> StopRecordingAsync(string sessionId);

    // ── Phone Access ──
    Task<JoinTokenResponse> GetJoinTokenAsync(string sessionId);

    // ── Episode Linking ──
    Task<StudioSessionDto> LinkEpisodeAsync(string sessionId, string episodeId);

    // ── Markers ──
    Task<SessionMarkerDto> AddMarkerAsync(string sessionId, CreateMarkerRequest request);
    Task<MarkerListResponse> GetMarkersAsync(string sessionId);
    Task<SessionMarkerDto> UpdateMarkerAsync(string markerId, UpdateMarkerRequest request);
    Task DeleteMarkerAsync(string markerId);

    // ── Recordings ──
    Task<RecordingListResponse> GetRecordingsAsync(string sessionId);
    Task<PresignedUrlResponse> GetRecordingDownloadUrlAsync(string recordingId);
    Task DeleteRecordingAsync(string recordingId);

    // ── Video Editor ──
    Task<StudioEditDto> CreateEditAsync(string sessionId, CreateEditRequest request);
    Task<StudioEditDto> GetEditAsync(string editId);
    Task<StudioEditDto> UpdateEditAsync(string editId, UpdateEditRequest request);
    /// <summary>
    /// Starting a render and querying it both return a RenderStatusResponse for the same edit id.
    /// </summary>
    Task<RenderStatusResponse> StartRenderAsync(string editId);
    Task<RenderStatusResponse> GetRenderStatusAsync(string editId);
    /// <summary>
    /// type is a free string that chooses which file of the edit to download.
    /// </summary>
    Task<PresignedUrlResponse> GetEditDownloadUrlAsync(string editId, string type);

    // ── Invites ──
    Task<StudioInviteDto> CreateInviteAsync(string sessionId, CreateInviteRequest request);
    Task<InviteListResponse> GetInvitesAsync(string sessionId);
    /// <summary>
    /// Invites are revoked by their token, not by session id.
    /// </summary>
    Task RevokeInviteAsync(string inviteToken);

    // ── Guest (public, no auth) ──
    Task<GuestSessionInfo> GetGuestSessionInfoAsync(string inviteToken);
    Task<GuestJoinTokenResponse> GuestJoinAsync(string inviteToken, GuestJoinRequest request);
}
