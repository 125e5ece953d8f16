/*
 * Defines model categories, NPC behaviors and plot states, each numbered from zero.
 */
namespace FenneVik.Shared.Enums;

public enum ModelCategory
{
    Building,
    Furniture,
    Weapon,
    Armor,
    Decoration,
    Prop
}

public enum NPCBehavior
{
    Friendly,
    Hostile,
    Neutral,
    Follower
}

public enum PlotStatus
{
    Available,
    Claimed,
    Contested,
    Restricted,
    Reserved
}
