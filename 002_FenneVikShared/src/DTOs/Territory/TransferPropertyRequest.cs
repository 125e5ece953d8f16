/*
 * Immutable record carrying a single string, NewOwnerId.
 */
namespace FenneVik.Shared.DTOs.Territory;

public record TransferPropertyRequest(
    string NewOwnerId
);
