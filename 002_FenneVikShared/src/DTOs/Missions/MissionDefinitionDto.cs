/*
 * Immutable positional record holding a full mission definition: identity, entry requirements,
 * trigger, prerequisites, steps, rewards, a version number and timestamps.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Missions;

/// <summary>
/// Generated record equality compares the List members by reference, not by their contents.
/// </summary>
public record MissionDefinitionDto(
    string MissionId,
    string MissionTag,
    string Name,
    string Description,
    int MinLevel,
    MissionCategory Category,
    string ZoneTag,
    string GiverTag,
    MissionTriggerType TriggerType,
    string TriggerItemTag,
    bool IsRepeatable,
    float TimeLimitSeconds,
    List<string> PrerequisiteMissionTags,
    List<MissionStepDto> Steps,
    List<MissionRewardDto> Rewards,
    int DefinitionVersion,
    DateTimeOffset CreatedAt,
    DateTimeOffset UpdatedAt);
