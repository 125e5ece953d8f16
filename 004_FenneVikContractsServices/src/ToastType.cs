/*
 * Defines four toast kinds; with no explicit values they number 0 to 3 in order.
 */
namespace FenneVik.Contracts.Services;

public enum ToastType
{
    Info,
    Success,
    Warning,
    Error
}
