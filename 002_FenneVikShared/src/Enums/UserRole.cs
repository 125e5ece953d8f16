/*
 * Lists user roles, numbered from zero; Player is the default.
 */
namespace FenneVik.Shared.Enums;

public enum UserRole
{
    Player,
    Moderator,
    ZooAdmin,
    SocietyAdmin,
    DevTeam,
    SolvilorAdmin,
    SuperAdmin
}
