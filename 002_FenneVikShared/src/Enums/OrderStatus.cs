/*
 * Lists order stages; PendingPayment is zero and Refunded ten, by declaration order.
 */
namespace FenneVik.Shared.Enums;

public enum OrderStatus
{
    PendingPayment,
    AwaitingPayment,
    PaymentProcessing,
    PaymentFailed,
    Paid,
    Processing,
    Shipped,
    Delivered,
    Completed,
    Cancelled,
    Refunded
}
