using FenneVik.Shared.DTOs.Notifications;
using FenneVik.Shared.DTOs.Security;
using FenneVik.Shared.DTOs.Social;
using FenneVik.Shared.Enums;

namespace FenneVik.Contracts.Services;

/// <summary>
/// Service for managing social features: friends, presence, activity feed, user search, user home/wall, and notification history.
/// </summary>
public interface ISocialService
{
    // ── Friends ──────────────────────────────────────────

    /// <summary>Get friends list, optionally filtered by status. Paginated.</summary>
    Task<FriendListResponse> GetFriendsAsync(FriendshipStatus? status = null, string? cursor = null);

    /// <summary>Send a friend request.</summary>
    Task<FriendDto> SendFriendRequestAsync(SendFriendRequestRequest request);

    /// <summary>Accept a pending friend request.</summary>
    Task<FriendDto> AcceptFriendRequestAsync(string friendUserId);

    /// <summary>Decline a pending friend request.</summary>
    Task DeclineFriendRequestAsync(string friendUserId);

    /// <summary>Remove a friend or cancel a pending request.</summary>
    Task RemoveFriendAsync(string friendUserId);

    /// <summary>Change a friend's tier (CloseFriend / Family / Friend).</summary>
    Task<FriendDto> ChangeFriendTierAsync(ChangeFriendTierRequest request);

    /// <summary>Block a user.</summary>
    Task BlockUserAsync(string userId);

    /// <summary>Unblock a user.</summary>
    Task UnblockUserAsync(string userId);

    // ── Presence ─────────────────────────────────────────

    /// <summary>Get online/offline presence for all friends.</summary>
    Task<FriendsPresenceResponse> GetFriendsPresenceAsync();

    /// <summary>Get presence for specific users by IDs.</summary>
    Task<List<PresenceDto>> GetPresenceByIdsAsync(List<string> userIds);

    /// <summary>Update the callers own presence status.</summary>
    Task UpdatePresenceAsync(UpdatePresenceRequest request);

    // ── Activity Feed ────────────────────────────────────

    /// <summary>Get the activity feed for accepted friends, filtered by intimacy tier. Paginated.</summary>
    Task<ActivityFeedResponse> GetActivityFeedAsync(string? pageToken = null);

    // ── User Search ──────────────────────────────────────

    /// <summary>Search users by name or email. Paginated.</summary>
    Task<UserSearchResponse> SearchUsersAsync(string query, string? paginationToken = null);

    // ── User Home ────────────────────────────────────────

    /// <summary>Get the current users own home profile.</summary>
    Task<UserProfileDto> GetMyProfileAsync();

    /// <summary>Update the current users home profile fields.</summary>
    Task<UserProfileDto> UpdateProfileAsync(UpdateHomeProfileRequest request);

    /// <summary>Get another users public home, with relationship context.</summary>
    Task<UserHomeResponse> GetUserHomeAsync(string userId);

    /// <summary>Get the current users wall posts. Paginated.</summary>
    Task<WallPostsResponse> GetMyWallPostsAsync(string? pageToken = null);

    /// <summary>Get another users wall posts. Paginated.</summary>
    Task<WallPostsResponse> GetUserWallPostsAsync(string userId, string? pageToken = null);

    /// <summary>Create a wall post on the current users wall.</summary>
    Task<WallPostDto> CreateWallPostAsync(CreateWallPostRequest request);

    /// <summary>Edit an existing wall post.</summary>
    Task<WallPostDto> EditWallPostAsync(string postId, EditWallPostRequest request);

    /// <summary>Delete a wall post.</summary>
    Task DeleteWallPostAsync(string postId);

    /// <summary>Toggle like on a wall post.</summary>
    Task<WallPostDto> ToggleLikeAsync(string postId);

    /// <summary>Toggle pin on a wall post (owner only).</summary>
    Task<WallPostDto> TogglePinAsync(string postId);

    /// <summary>Get comments for a wall post.</summary>
    Task<WallPostCommentsResponse> GetCommentsAsync(string postId);

    /// <summary>Create a comment on a wall post.</summary>
    Task<WallPostCommentDto> CreateCommentAsync(string postId, CreateCommentRequest request);

    // ── Unified Feed ────────────────────────────────────

    /// <summary>Get the unified feed — wall posts, LinkedIn posts, and system posts. Filterable by tier.</summary>
    Task<FeedResponse> GetFeedAsync(string? tier = null, string? pageToken = null);

    // ── Avatar Management ──────────────────────────────

    /// <summary>Upload avatar image. Returns updated profile with display URL.</summary>
    Task<UserProfileDto> UploadAvatarAsync(System.Net.Http.MultipartFormDataContent content);

    /// <summary>Upload banner image. Returns updated profile with display URL.</summary>
    Task<UserProfileDto> UploadBannerAsync(System.Net.Http.MultipartFormDataContent content);

    /// <summary>Delete custom avatar, reverts to gravatar or initials.</summary>
    Task DeleteAvatarAsync();

    // ── Notification History ─────────────────────────────

    /// <summary>Get notification history for the current user. Paginated.</summary>
    Task<NotificationHistoryResponse> GetNotificationsAsync(string? pageToken = null);

    /// <summary>Get unread notification badge count.</summary>
    Task<BadgeCountResponse> GetNotificationBadgeAsync();

    /// <summary>Mark notifications as read. Pass specific IDs or null for all.</summary>
    Task MarkNotificationsReadAsync(MarkReadRequest request);

    /// <summary>Clear all notifications for the current user.</summary>
    Task ClearNotificationsAsync();

    // ── Admin: User Suspension & Moderation ──────────────

    /// <summary>Suspend a user from interacting with the platform.</summary>
    Task<UserSuspensionDto> AdminSuspendUserAsync(SuspendUserRequest request);

    /// <summary>Lift a user's suspension.</summary>
    Task AdminUnsuspendUserAsync(string userId);

    /// <summary>Get a user's current suspension status.</summary>
    Task<UserSuspensionDto> AdminGetUserSuspensionAsync(string userId);

    /// <summary>Get all suspensions.</summary>
    Task<SuspensionListResponse> AdminGetAllSuspensionsAsync();

    // ── Admin: Anti-Fraud ────────────────────────────────

    /// <summary>Get all fraud rules.</summary>
    Task<FraudRuleListResponse> GetFraudRulesAsync();

    /// <summary>Create a new fraud rule.</summary>
    Task<FraudRuleDto> CreateFraudRuleAsync(CreateFraudRuleRequest request);

    /// <summary>Update an existing fraud rule.</summary>
    Task<FraudRuleDto> UpdateFraudRuleAsync(string ruleId, UpdateFraudRuleRequest request);

    /// <summary>Delete a fraud rule.</summary>
    Task DeleteFraudRuleAsync(string ruleId);

    /// <summary>Get fraud alerts, optionally filtered by status.</summary>
    Task<FraudAlertDetailListResponse> GetFraudAlertsAsync(FraudAlertStatus? status = null, int page = 1, int pageSize = 50);

    /// <summary>Get a single fraud alert with full detail.</summary>
    Task<FraudAlertDetailDto> GetFraudAlertAsync(string alertId);

    /// <summary>Review a fraud alert — update status and optionally suspend user.</summary>
    Task<FraudAlertDetailDto> ReviewFraudAlertAsync(string alertId, ReviewFraudAlertRequest request);

    /// <summary>Get all player risk profiles.</summary>
    Task<PlayerRiskProfileListResponse> GetRiskProfilesAsync(int page = 1, int pageSize = 50);

    /// <summary>Get a specific player's risk profile.</summary>
    Task<PlayerRiskProfileDto> GetRiskProfileAsync(string userId);

    /// <summary>Get fraud detection statistics.</summary>
    Task<FraudStatsDto> GetFraudStatsAsync();

    // ── Admin: Site Config (Maintenance Mode) ─────────────

    /// <summary>Get the current site configuration (maintenance mode status).</summary>
    Task<SiteConfigResponse> GetSiteConfigAsync();

    /// <summary>Enable or disable maintenance mode.</summary>
    Task<SiteConfigResponse> UpdateMaintenanceModeAsync(UpdateMaintenanceModeRequest request);

    // ── News & Announcements ────────────────────────────

    /// <summary>Get published news posts, paginated. Optionally filter by category and siteId.</summary>
    Task<NewsListResponse> GetPublishedNewsAsync(NewsPostCategory? category = null, string? pageToken = null, string? siteId = null);

    /// <summary>Get a single news post by ID.</summary>
    Task<NewsPostDto> GetNewsPostAsync(string postId);

    /// <summary>Get a news post by slug (for SEO routing).</summary>
    Task<NewsPostDto> GetNewsPostBySlugAsync(string slug);

    /// <summary>Admin: Get all news posts, paginated. Optionally filter by status.</summary>
    Task<NewsListResponse> AdminGetAllNewsAsync(NewsPostStatus? status = null, string? pageToken = null, string? siteId = null);

    /// <summary>Admin: Create a new news post.</summary>
    Task<NewsPostDto> AdminCreateNewsPostAsync(CreateNewsPostRequest request);

    /// <summary>Admin: Update an existing news post.</summary>
    Task<NewsPostDto> AdminUpdateNewsPostAsync(string postId, UpdateNewsPostRequest request);

    /// <summary>Admin: Publish a draft news post.</summary>
    Task AdminPublishNewsPostAsync(string postId);

    /// <summary>Admin: Archive a published news post.</summary>
    Task AdminArchiveNewsPostAsync(string postId);

    /// <summary>Admin: Delete a news post.</summary>
    Task AdminDeleteNewsPostAsync(string postId);
}
