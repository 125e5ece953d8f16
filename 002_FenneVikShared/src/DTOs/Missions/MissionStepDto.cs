/*
 * Positional record for one mission step, holding its objectives, NPC spawns and instruction text.
 */
namespace FenneVik.Shared.DTOs.Missions;

public record MissionStepDto(
    int StepId,
    string StepName,
    string InstructionText,
    int StepIndex,
    bool RequireAllObjectives,
    List<ObjectiveDto> Objectives,
    List<NPCSpawnDto> NPCSpawns);
