/*
 * Bundles a profile, recent posts, self and friend flags, and an optional friend tier.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Social;

public record UserHomeResponse(
    UserProfileDto Profile,
    List<WallPostDto> RecentPosts,
    bool IsSelf,
    bool IsFriend,
    FriendTier? FriendTier);
