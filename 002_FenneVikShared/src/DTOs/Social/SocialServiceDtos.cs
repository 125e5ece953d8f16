/*
 * Suspension, presence, activity-feed and user-search records declared with no members.
 */
namespace FenneVik.Shared.DTOs.Social;

public record UserSuspensionDto;

public record SuspendUserRequest;

public record FriendsPresenceResponse;

public record ActivityFeedResponse;

public record UserSearchResponse;
