/*
 * Lists product kinds, numbered from zero in declaration order.
 */
namespace FenneVik.Shared.Enums;

public enum ProductType
{
    Physical,
    Digital,
    InGameItem,
    Currency,
    Subscription
}
