/*
 * Wraps a list of flag records in a single response object.
 */
namespace FenneVik.Shared.DTOs.Chat;

public record PendingFlagsResponse(List<MessageFlagDto> Flags);
