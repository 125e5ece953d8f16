/*
 * Lists review states; Pending is zero and the default value.
 */
namespace FenneVik.Shared.Enums;

public enum ReviewStatus
{
    Pending,
    Approved,
    Rejected,
    Hidden
}
