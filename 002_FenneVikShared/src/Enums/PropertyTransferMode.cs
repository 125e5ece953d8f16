/*
 * Lists six transfer modes, numbered from zero; Average is the default.
 */
namespace FenneVik.Shared.Enums;

public enum PropertyTransferMode
{
    Average,
    Sum,
    Max,
    Min,
    WeightedAverage,
    Multiply,
}
