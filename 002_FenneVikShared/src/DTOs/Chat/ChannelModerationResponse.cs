/*
 * Two moderation-entry lists plus two integer totals; nothing here ties the totals to the list
 * counts.
 */
namespace FenneVik.Shared.DTOs.Chat;

public record ChannelModerationResponse(List<ModerationEntryDto> ActiveMutes, List<ModerationEntryDto> ActiveBans, int TotalMuted, int TotalBanned);
