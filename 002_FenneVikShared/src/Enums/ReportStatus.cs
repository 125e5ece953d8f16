/*
 * Three report states; Pending is zero and the default value.
 */
namespace FenneVik.Shared.Enums;

public enum ReportStatus
{
    Pending,
    Reviewed,
    Dismissed
}
