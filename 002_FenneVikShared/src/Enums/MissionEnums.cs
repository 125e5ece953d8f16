/*
 * Defines mission states, objective kinds, reward kinds, trigger kinds and mission categories,
 * each numbered from zero in declaration order.
 */
namespace FenneVik.Shared.Enums;

public enum MissionStatus
{
    /// <summary>
    /// Available is zero, so an unset mission status reads as Available.
    /// </summary>
    Available,
    Accepted,
    InProgress,
    Completed,
    Failed,
    TurnedIn
}

public enum ObjectiveType
{
    Kill,
    Gather,
    Deliver,
    Discover,
    Interact,
    UseItem,
    PossessItem,
    Escort,
    Craft,
    Talk
}

public enum RewardType
{
    Item,
    SkillXP,
    Currency,
    Reputation,
    UnlockMission,
    UnlockAbility
}

public enum MissionTriggerType
{
    Overlap,
    ItemUse,
    ItemPossess,
    NPCInteract,
    Kill,
    Manual
}

public enum MissionCategory
{
    MainStory,
    SideQuest,
    Daily,
    Bounty,
    Exploration,
    Crafting,
    Combat
}
