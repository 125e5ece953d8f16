/*
 * Lists patch states; UpToDate is zero and the default value.
 */
namespace FenneVik.Shared.Enums;

public enum PatchStatus
{
    UpToDate,
    CheckingForUpdates,
    UpdateAvailable,
    Downloading,
    Applying,
    Failed,
    Paused,
    Verifying,
    Extracting
}
