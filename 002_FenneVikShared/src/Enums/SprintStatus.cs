/*
 * Lists sprint states; Planning is zero and the default value.
 */
namespace FenneVik.Shared.Enums;

public enum SprintStatus
{
    Planning,
    Active,
    Completed,
    Cancelled
}
