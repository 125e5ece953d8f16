/*
 * Names three coin pack sizes; Small is zero and the default value.
 */
namespace FenneVik.Shared.Enums;

public enum CoinPackId
{
    Small,
    Medium,
    Large
}
