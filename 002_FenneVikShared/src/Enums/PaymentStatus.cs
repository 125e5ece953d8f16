/*
 * Lists payment states, numbered from zero; Pending is the default.
 */
namespace FenneVik.Shared.Enums;

public enum PaymentStatus
{
    Pending,
    Processing,
    Succeeded,
    Failed,
    Cancelled,
    Refunded,
    PartiallyRefunded
}
