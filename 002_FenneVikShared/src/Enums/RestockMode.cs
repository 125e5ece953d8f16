/*
 * Three restock modes; Never is zero, so unset means Never.
 */
namespace FenneVik.Shared.Enums;

public enum RestockMode
{
    Never,
    Timed,
    Unlimited
}
