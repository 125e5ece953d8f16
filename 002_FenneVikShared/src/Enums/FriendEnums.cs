/*
 * Defines friendship states and two friend tiers, numbered from zero.
 */
namespace FenneVik.Shared.Enums;

public enum FriendshipStatus
{
    Pending,
    Accepted,
    Blocked
}

public enum FriendTier
{
    Block,
    Neighborhood
}
