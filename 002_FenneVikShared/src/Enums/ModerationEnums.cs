/*
 * Defines moderation actions and moderation states, numbered from zero in order.
 */
namespace FenneVik.Shared.Enums;

public enum ModerationAction
{
    Mute,
    Unmute,
    Warn,
    Kick,
    Ban,
    Unban,
    DeleteMessage
}

public enum ModerationStatus
{
    Active,
    Expired,
    Revoked
}
