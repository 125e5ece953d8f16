/*
 * Lists trade offer states; Pending is zero and the default.
 */
namespace FenneVik.Shared.Enums;

public enum TradeOfferStatus
{
    Pending,
    Accepted,
    Declined,
    Cancelled,
    Completed,
    Failed,
    Expired
}
