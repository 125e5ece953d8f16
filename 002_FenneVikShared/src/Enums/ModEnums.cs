/*
 * Defines mod states and mod file states, numbered from zero.
 */
namespace FenneVik.Shared.Enums;

public enum ModStatus
{
    NotScanned,
    NotInstalled,
    Installed,
    Outdated,
    Error
}

public enum ModFileState
{
    Missing,
    Current,
    Outdated,
    Unknown
}
