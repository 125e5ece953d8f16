/*
 * Describes one mission reward: its type, item tag, quantity and skill tag.
 */
using System;
using System.Text.Json.Serialization;

#nullable enable

namespace FenneVik.Shared.DTOs.Missions;

public record MissionRewardDto(
    FenneVik.Shared.Enums.RewardType Type,
    string ItemTypeTag,
    int Quantity,
    string SkillTag);
