/*
 * Defines lease states and lease context kinds, numbered from zero.
 */
namespace FenneVik.Shared.Enums;

public enum LeaseStatus
{
    Active,
    Expired,
    Released,
    Revoked
}

public enum LeaseContextType
{
    Dashboard,
    GameServer,
    Mobile
}
