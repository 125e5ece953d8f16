/*
 * Positional record holding every field needed to create a mission, including prerequisite mission
 * tags and nested lists of step and reward DTOs.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

#nullable enable

namespace FenneVik.Shared.DTOs.Missions;

/// <summary>
/// Record equality compares the three lists by reference, so two requests with equal contents in
/// separate list instances are unequal.
/// </summary>
public record CreateMissionRequest(
    string Name,
    string Description,
    int MinLevel,
    FenneVik.Shared.Enums.MissionCategory Category,
    string ZoneTag,
    string GiverTag,
    FenneVik.Shared.Enums.MissionTriggerType TriggerType,
    string TriggerItemTag,
    bool IsRepeatable,
    float TimeLimitSeconds,
    System.Collections.Generic.List<string> PrerequisiteMissionTags,
    System.Collections.Generic.List<MissionStepDto> Steps,
    System.Collections.Generic.List<MissionRewardDto> Rewards);
