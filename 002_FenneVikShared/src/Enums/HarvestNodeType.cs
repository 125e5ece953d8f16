/*
 * Lists kinds of harvest node, numbered from zero in order.
 */
namespace FenneVik.Shared.Enums;

public enum HarvestNodeType
{
    Tree,
    OreVein,
    HerbPatch,
    FishingSpot,
    AnimalDen,
    StoneDeposit,
    CrystalFormation,
    WaterSource,
    FarmPlot,
    SalvageNode
}
