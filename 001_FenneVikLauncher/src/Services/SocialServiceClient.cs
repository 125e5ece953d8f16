/*
 * Sends the social calls to the gateway: friends, presence, feeds, search, profiles and wall
 * posts, notifications, and admin moderation, fraud, site-config and news. Each member builds its
 * path with Route or WithQuery and makes one GatewayServiceClient call. Several share a route and
 * differ only in HTTP method, such as read versus update, or create versus list. WithQuery sends
 * an enum filter as its integer value and leaves out null filters and page tokens. Any failed
 * envelope throws HttpRequestException, so void members return only when the server reported
 * success.
 */
using FenneVik.Contracts.Services;
using FenneVik.Shared.Constants;
using FenneVik.Shared.DTOs.Notifications;
using FenneVik.Shared.DTOs.Security;
using FenneVik.Shared.DTOs.Social;
using FenneVik.Shared.Enums;

namespace FenneVik.Launcher.Services;

/// <summary>
/// ISocialService over the API gateway: each member is one call to its route.
/// </summary>
public class SocialServiceClient : GatewayServiceClient, ISocialService
{
    /// <summary>
    /// Holds no state beyond the named HttpClient created in the base constructor.
    /// </summary>
    public SocialServiceClient(IHttpClientFactory httpClientFactory) : base(httpClientFactory)
    {
    }

    // ── Friends ──────────────────────────────────────────

    public Task<FriendListResponse> GetFriendsAsync(FriendshipStatus? status = null, string? cursor = null) =>
        GetAsync<FriendListResponse>(WithQuery(ApiRoutes.Social.Friends, ("status", status), ("cursor", cursor)));

    /// <summary>
    /// The target user travels in the JSON body, not in the path.
    /// </summary>
    public Task<FriendDto> SendFriendRequestAsync(SendFriendRequestRequest request) =>
        PostAsync<FriendDto>(ApiRoutes.Social.FriendRequest, request);

    /// <summary>
    /// Accept returns the updated friendship, while decline below returns nothing.
    /// </summary>
    public Task<FriendDto> AcceptFriendRequestAsync(string friendUserId) =>
        PostAsync<FriendDto>(Route(ApiRoutes.Social.AcceptFriend, ("friendUserId", friendUserId)));

    public Task DeclineFriendRequestAsync(string friendUserId) =>
        PostAsync(Route(ApiRoutes.Social.DeclineFriend, ("friendUserId", friendUserId)));

    /// <summary>
    /// DELETE on its own route; the escaped id is the only input.
    /// </summary>
    public Task RemoveFriendAsync(string friendUserId) =>
        DeleteAsync(Route(ApiRoutes.Social.RemoveFriend, ("friendUserId", friendUserId)));

    /// <summary>
    /// The user and new tier are both in the body, so the route has no placeholder.
    /// </summary>
    public Task<FriendDto> ChangeFriendTierAsync(ChangeFriendTierRequest request) =>
        PutAsync<FriendDto>(ApiRoutes.Social.ChangeTier, request);

    /// <summary>
    /// Block and unblock are body-less POSTs on separate routes, each with the escaped userId in
    /// the path.
    /// </summary>
    public Task BlockUserAsync(string userId) => PostAsync(Route(ApiRoutes.Social.BlockUser, ("userId", userId)));

    public Task UnblockUserAsync(string userId) => PostAsync(Route(ApiRoutes.Social.UnblockUser, ("userId", userId)));

    // ── Presence ─────────────────────────────────────────

    public Task<FriendsPresenceResponse> GetFriendsPresenceAsync() =>
        GetAsync<FriendsPresenceResponse>(ApiRoutes.Social.FriendsPresence);

    /// <summary>
    /// The list is serialized as a JSON array body, so a read of many ids goes as a POST and not in
    /// the query string.
    /// </summary>
    public Task<List<PresenceDto>> GetPresenceByIdsAsync(List<string> userIds) =>
        PostAsync<List<PresenceDto>>(ApiRoutes.Social.PresenceBulk, userIds);

    /// <summary>
    /// PUT with no result; success is shown only by the call not throwing.
    /// </summary>
    public Task UpdatePresenceAsync(UpdatePresenceRequest request) => PutAsync(ApiRoutes.Social.Presence, request);

    // ── Activity Feed ────────────────────────────────────

    public Task<ActivityFeedResponse> GetActivityFeedAsync(string? pageToken = null) =>
        GetAsync<ActivityFeedResponse>(WithQuery(ApiRoutes.Social.ActivityFeed, ("pageToken", pageToken)));

    // ── User Search ──────────────────────────────────────

    public Task<UserSearchResponse> SearchUsersAsync(string query, string? paginationToken = null) =>
        GetAsync<UserSearchResponse>(WithQuery(ApiRoutes.Social.SearchUsers, ("query", query), ("paginationToken", paginationToken)));

    // ── User Home ────────────────────────────────────────

    public Task<UserProfileDto> GetMyProfileAsync() => GetAsync<UserProfileDto>(ApiRoutes.Social.MyProfile);

    /// <summary>
    /// Same route as GetMyProfileAsync; PUT updates the profile instead of reading it.
    /// </summary>
    public Task<UserProfileDto> UpdateProfileAsync(UpdateHomeProfileRequest request) =>
        PutAsync<UserProfileDto>(ApiRoutes.Social.MyProfile, request);

    /// <summary>
    /// userId is escaped, so characters such as "/" cannot change the path.
    /// </summary>
    public Task<UserHomeResponse> GetUserHomeAsync(string userId) =>
        GetAsync<UserHomeResponse>(Route(ApiRoutes.Social.UserHome, ("userId", userId)));

    /// <summary>
    /// A null pageToken leaves the query out, so the bare route is requested.
    /// </summary>
    public Task<WallPostsResponse> GetMyWallPostsAsync(string? pageToken = null) =>
        GetAsync<WallPostsResponse>(WithQuery(ApiRoutes.Social.MyWallPosts, ("pageToken", pageToken)));

    /// <summary>
    /// Route fills {userId} first, then WithQuery appends pageToken when it is present.
    /// </summary>
    public Task<WallPostsResponse> GetUserWallPostsAsync(string userId, string? pageToken = null) =>
        GetAsync<WallPostsResponse>(WithQuery(Route(ApiRoutes.Social.UserWallPosts, ("userId", userId)), ("pageToken", pageToken)));

    /// <summary>
    /// Posts to the MyWallPosts route that GetMyWallPostsAsync reads.
    /// </summary>
    public Task<WallPostDto> CreateWallPostAsync(CreateWallPostRequest request) =>
        PostAsync<WallPostDto>(ApiRoutes.Social.MyWallPosts, request);

    /// <summary>
    /// Edit and delete share WallPostById; PUT or DELETE picks the action.
    /// </summary>
    public Task<WallPostDto> EditWallPostAsync(string postId, EditWallPostRequest request) =>
        PutAsync<WallPostDto>(Route(ApiRoutes.Social.WallPostById, ("postId", postId)), request);

    public Task DeleteWallPostAsync(string postId) =>
        DeleteAsync(Route(ApiRoutes.Social.WallPostById, ("postId", postId)));

    /// <summary>
    /// A body-less POST that returns the post from the envelope, so the caller gets the post as it
    /// is after the call.
    /// </summary>
    public Task<WallPostDto> ToggleLikeAsync(string postId) =>
        PostAsync<WallPostDto>(Route(ApiRoutes.Social.WallPostLike, ("postId", postId)));

    /// <summary>
    /// Same shape as ToggleLikeAsync, on the pin route.
    /// </summary>
    public Task<WallPostDto> TogglePinAsync(string postId) =>
        PostAsync<WallPostDto>(Route(ApiRoutes.Social.WallPostPin, ("postId", postId)));

    public Task<WallPostCommentsResponse> GetCommentsAsync(string postId) =>
        GetAsync<WallPostCommentsResponse>(Route(ApiRoutes.Social.WallPostComments, ("postId", postId)));

    /// <summary>
    /// Same route as GetCommentsAsync; POST with a body creates instead of listing.
    /// </summary>
    public Task<WallPostCommentDto> CreateCommentAsync(string postId, CreateCommentRequest request) =>
        PostAsync<WallPostCommentDto>(Route(ApiRoutes.Social.WallPostComments, ("postId", postId)), request);

    // ── Unified Feed ────────────────────────────────────

    public Task<FeedResponse> GetFeedAsync(string? tier = null, string? pageToken = null) =>
        GetAsync<FeedResponse>(WithQuery(ApiRoutes.Social.Feed, ("tier", tier), ("pageToken", pageToken)));

    // ── Avatar Management ──────────────────────────────

    public Task<UserProfileDto> UploadAvatarAsync(MultipartFormDataContent content) =>
        PostAsync<UserProfileDto>(ApiRoutes.Social.UploadAvatar, content);

    /// <summary>
    /// MultipartFormDataContent is HttpContent, so SendAsync attaches it as it is instead of
    /// JSON-serializing it, which both uploads rely on.
    /// </summary>
    public Task<UserProfileDto> UploadBannerAsync(MultipartFormDataContent content) =>
        PostAsync<UserProfileDto>(ApiRoutes.Social.UploadBanner, content);

    /// <summary>
    /// DELETE on the UploadAvatar route; no content is sent.
    /// </summary>
    public Task DeleteAvatarAsync() => DeleteAsync(ApiRoutes.Social.UploadAvatar);

    // ── Notification History ─────────────────────────────

    public Task<NotificationHistoryResponse> GetNotificationsAsync(string? pageToken = null) =>
        GetAsync<NotificationHistoryResponse>(WithQuery(ApiRoutes.Social.Notifications, ("pageToken", pageToken)));

    /// <summary>
    /// No parameters; the route alone decides the answer.
    /// </summary>
    public Task<BadgeCountResponse> GetNotificationBadgeAsync() =>
        GetAsync<BadgeCountResponse>(ApiRoutes.Social.NotificationBadge);

    /// <summary>
    /// Mark-read sends its request as the body. Clear below sends no body at all.
    /// </summary>
    public Task MarkNotificationsReadAsync(MarkReadRequest request) => PostAsync(ApiRoutes.Social.NotificationsRead, request);

    public Task ClearNotificationsAsync() => PostAsync(ApiRoutes.Social.NotificationsClear);

    // ── Admin: User Suspension & Moderation ──────────────

    public Task<UserSuspensionDto> AdminSuspendUserAsync(SuspendUserRequest request) =>
        PostAsync<UserSuspensionDto>(ApiRoutes.Social.AdminSuspensions, request);

    /// <summary>
    /// Unsuspend and lookup share one route; DELETE removes, GET reads.
    /// </summary>
    public Task AdminUnsuspendUserAsync(string userId) =>
        DeleteAsync(Route(ApiRoutes.Social.AdminSuspensionByUserId, ("userId", userId)));

    public Task<UserSuspensionDto> AdminGetUserSuspensionAsync(string userId) =>
        GetAsync<UserSuspensionDto>(Route(ApiRoutes.Social.AdminSuspensionByUserId, ("userId", userId)));

    /// <summary>
    /// Lists through the same route that AdminSuspendUserAsync posts to.
    /// </summary>
    public Task<SuspensionListResponse> AdminGetAllSuspensionsAsync() =>
        GetAsync<SuspensionListResponse>(ApiRoutes.Social.AdminSuspensions);

    // ── Admin: Anti-Fraud ────────────────────────────────

    public Task<FraudRuleListResponse> GetFraudRulesAsync() => GetAsync<FraudRuleListResponse>(ApiRoutes.Social.FraudRules);

    /// <summary>
    /// Create posts to the FraudRules collection route. Update and delete below target
    /// FraudRuleById.
    /// </summary>
    public Task<FraudRuleDto> CreateFraudRuleAsync(CreateFraudRuleRequest request) =>
        PostAsync<FraudRuleDto>(ApiRoutes.Social.FraudRules, request);

    public Task<FraudRuleDto> UpdateFraudRuleAsync(string ruleId, UpdateFraudRuleRequest request) =>
        PutAsync<FraudRuleDto>(Route(ApiRoutes.Social.FraudRuleById, ("ruleId", ruleId)), request);

    public Task DeleteFraudRuleAsync(string ruleId) =>
        DeleteAsync(Route(ApiRoutes.Social.FraudRuleById, ("ruleId", ruleId)));

    /// <summary>
    /// page and pageSize are ints and always sent, while a null status is dropped. The defaults
    /// give ?page=1&amp;pageSize=50, and a status with underlying value 2 adds status=2.
    /// </summary>
    public Task<FraudAlertDetailListResponse> GetFraudAlertsAsync(FraudAlertStatus? status = null, int page = 1, int pageSize = 50) =>
        GetAsync<FraudAlertDetailListResponse>(WithQuery(ApiRoutes.Social.FraudAlerts, ("status", status), ("page", page), ("pageSize", pageSize)));

    /// <summary>
    /// Reads one alert; review below posts its decision to a separate route for the same id.
    /// </summary>
    public Task<FraudAlertDetailDto> GetFraudAlertAsync(string alertId) =>
        GetAsync<FraudAlertDetailDto>(Route(ApiRoutes.Social.FraudAlertById, ("alertId", alertId)));

    public Task<FraudAlertDetailDto> ReviewFraudAlertAsync(string alertId, ReviewFraudAlertRequest request) =>
        PostAsync<FraudAlertDetailDto>(Route(ApiRoutes.Social.FraudAlertReview, ("alertId", alertId)), request);

    /// <summary>
    /// Both paging values are always in the query, as in GetFraudAlertsAsync.
    /// </summary>
    public Task<PlayerRiskProfileListResponse> GetRiskProfilesAsync(int page = 1, int pageSize = 50) =>
        GetAsync<PlayerRiskProfileListResponse>(WithQuery(ApiRoutes.Social.FraudRiskProfiles, ("page", page), ("pageSize", pageSize)));

    /// <summary>
    /// The userId is escaped into the path.
    /// </summary>
    public Task<PlayerRiskProfileDto> GetRiskProfileAsync(string userId) =>
        GetAsync<PlayerRiskProfileDto>(Route(ApiRoutes.Social.FraudRiskProfileById, ("userId", userId)));

    /// <summary>
    /// No parameters; returns the stats object from the envelope.
    /// </summary>
    public Task<FraudStatsDto> GetFraudStatsAsync() => GetAsync<FraudStatsDto>(ApiRoutes.Social.FraudStats);

    // ── Admin: Site Config (Maintenance Mode) ─────────────

    public Task<SiteConfigResponse> GetSiteConfigAsync() => GetAsync<SiteConfigResponse>(ApiRoutes.Social.SiteConfig);

    /// <summary>
    /// Only the maintenance setting is sent, with PUT; the reply is the whole site config.
    /// </summary>
    public Task<SiteConfigResponse> UpdateMaintenanceModeAsync(UpdateMaintenanceModeRequest request) =>
        PutAsync<SiteConfigResponse>(ApiRoutes.Social.MaintenanceMode, request);

    // ── News & Announcements ────────────────────────────

    public Task<NewsListResponse> GetPublishedNewsAsync(NewsPostCategory? category = null, string? pageToken = null, string? siteId = null) =>
        GetAsync<NewsListResponse>(WithQuery(ApiRoutes.Social.News, ("category", category), ("pageToken", pageToken), ("siteId", siteId)));

    /// <summary>
    /// Looks up by id here and by slug below. Each value is escaped into its own route.
    /// </summary>
    public Task<NewsPostDto> GetNewsPostAsync(string postId) =>
        GetAsync<NewsPostDto>(Route(ApiRoutes.Social.NewsById, ("postId", postId)));

    public Task<NewsPostDto> GetNewsPostBySlugAsync(string slug) =>
        GetAsync<NewsPostDto>(Route(ApiRoutes.Social.NewsBySlug, ("slug", slug)));

    /// <summary>
    /// Same query rules as GetPublishedNewsAsync, with a status enum sent as its integer value
    /// instead of a category.
    /// </summary>
    public Task<NewsListResponse> AdminGetAllNewsAsync(NewsPostStatus? status = null, string? pageToken = null, string? siteId = null) =>
        GetAsync<NewsListResponse>(WithQuery(ApiRoutes.Social.AdminNews, ("status", status), ("pageToken", pageToken), ("siteId", siteId)));

    /// <summary>
    /// Posts to the AdminNews route that AdminGetAllNewsAsync reads.
    /// </summary>
    public Task<NewsPostDto> AdminCreateNewsPostAsync(CreateNewsPostRequest request) =>
        PostAsync<NewsPostDto>(ApiRoutes.Social.AdminNews, request);

    /// <summary>
    /// PUT on AdminNewsById; AdminDeleteNewsPostAsync uses the same route with DELETE.
    /// </summary>
    public Task<NewsPostDto> AdminUpdateNewsPostAsync(string postId, UpdateNewsPostRequest request) =>
        PutAsync<NewsPostDto>(Route(ApiRoutes.Social.AdminNewsById, ("postId", postId)), request);

    /// <summary>
    /// Publish and archive are body-less POSTs on their own routes and return nothing on success.
    /// </summary>
    public Task AdminPublishNewsPostAsync(string postId) =>
        PostAsync(Route(ApiRoutes.Social.AdminNewsPublish, ("postId", postId)));

    public Task AdminArchiveNewsPostAsync(string postId) =>
        PostAsync(Route(ApiRoutes.Social.AdminNewsArchive, ("postId", postId)));

    /// <summary>
    /// DELETE on the route that the update above PUTs to.
    /// </summary>
    public Task AdminDeleteNewsPostAsync(string postId) =>
        DeleteAsync(Route(ApiRoutes.Social.AdminNewsById, ("postId", postId)));
}
