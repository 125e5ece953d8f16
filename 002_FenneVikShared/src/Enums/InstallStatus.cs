/*
 * Lists install states; NotInstalled is zero and thus the default.
 */
namespace FenneVik.Shared.Enums;

public enum InstallStatus
{
    NotInstalled,
    Installed,
    UpdateAvailable,
    Installing,
    Updating,
    Queued
}
