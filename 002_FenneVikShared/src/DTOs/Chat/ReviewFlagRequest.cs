/*
 * Record holding an approve-or-reject boolean and an optional, nullable resolution text.
 */
namespace FenneVik.Shared.DTOs.Chat;

public record ReviewFlagRequest(bool Approve, string? Resolution);
