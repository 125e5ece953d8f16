/*
 * Single-field record that carries only a reason string.
 */
namespace FenneVik.Shared.DTOs.Chat;

public record FlagMessageRequest(string Reason);
