/*
 * Defines fulfillment kinds and fulfillment stages, numbered from zero in order.
 */
namespace FenneVik.Shared.Enums;

public enum FulfillmentType
{
    Digital,
    Physical
}

public enum FulfillmentStatus
{
    Pending,
    Fulfilled,
    AwaitingShipment,
    Shipped,
    Delivered
}
