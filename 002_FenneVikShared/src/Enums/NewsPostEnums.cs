/*
 * Defines news post categories and publication states, numbered from zero.
 */
namespace FenneVik.Shared.Enums;

public enum NewsPostCategory
{
    GameUpdate,
    PatchNotes,
    Announcement,
    Event,
    Maintenance,
}

public enum NewsPostStatus
{
    Draft,
    Published,
    Archived,
}
