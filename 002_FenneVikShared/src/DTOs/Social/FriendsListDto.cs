using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

/// <summary>
/// A single friend entry.
/// </summary>
public record FriendDto(
    string UserId,
    string Username,
    FriendshipStatus Status,
    FriendTier Tier,
    PresenceStatus Presence,
    DateTimeOffset FriendsSince);

/// <summary>
/// Response for a friends list query.
/// </summary>
public record FriendListResponse(
    List<FriendDto> Friends,
    int TotalCount,
    string? NextPageToken = null);

/// <summary>
/// Request to send a friend request.
/// </summary>
public record SendFriendRequestRequest(string TargetUserId);

/// <summary>
/// Request to change a friend's tier.
/// </summary>
public record ChangeFriendTierRequest(
    string FriendUserId,
    FriendTier NewTier);
