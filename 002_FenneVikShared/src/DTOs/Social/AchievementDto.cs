/*
 * Holds one achievement's id, name, description, icon and unlock time, which may be null.
 */
namespace FenneVik.Shared.DTOs.Social;

public record AchievementDto(
    string AchievementId,
    string Name,
    string Description,
    string Icon,
    DateTimeOffset? UnlockedAt);
