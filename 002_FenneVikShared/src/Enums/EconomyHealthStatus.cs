/*
 * Three health levels: Healthy is zero, Warning one, Critical two.
 */
namespace FenneVik.Shared.Enums;

public enum EconomyHealthStatus
{
    Healthy,
    Warning,
    Critical
}
