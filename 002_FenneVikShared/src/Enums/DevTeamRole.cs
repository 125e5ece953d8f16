/*
 * Lists development team roles, numbered by declaration order from zero.
 */
namespace FenneVik.Shared.Enums;

public enum DevTeamRole
{
    Developer,
    Designer,
    QA,
    DevOps,
    TechLead,
    ProjectManager
}
