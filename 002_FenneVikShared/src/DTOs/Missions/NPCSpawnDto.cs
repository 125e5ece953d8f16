/*
 * Holds an NPC spawn's template tag, behavior, count, level, despawn-on-abandon flag and linked
 * objective id.
 */
using System.Text.Json.Serialization;

#nullable enable

namespace FenneVik.Shared.DTOs.Missions;

public record NPCSpawnDto(
    string NPCTemplateTag,
    FenneVik.Shared.Enums.NPCBehavior Behavior,
    int SpawnCount,
    int NPCLevel,
    bool DespawnOnAbandon,
    int LinkedObjectiveId);
