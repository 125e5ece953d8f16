/*
 * Lists presence states; Offline is zero, so unset presence reads Offline.
 */
namespace FenneVik.Shared.Enums;

public enum PresenceStatus
{
    Offline,
    Online,
    InGame,
    InCity,
    Away
}
