/*
 * Positional record for one objective: its type, target tag, required count and optionality.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Missions;

public record ObjectiveDto(
    int ObjectiveId,
    ObjectiveType Type,
    string TargetTag,
    int RequiredCount,
    string Description,
    bool IsOptional,
    string ZoneTag);
