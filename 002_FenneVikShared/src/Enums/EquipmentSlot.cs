/*
 * Lists equipment slots; None is zero, so it is the default value.
 */
namespace FenneVik.Shared.Enums;

public enum EquipmentSlot
{
    None,
    MainHand,
    OffHand,
    TwoHand,
    Head,
    Chest,
    Legs,
    Feet,
    Hands,
    Ring,
    Necklace,
    Back
}
