/*
 * Gives a download URL with its expiry time, optional checksum and size.
 */
namespace FenneVik.Shared.DTOs.Launcher;

public record GameDownloadUrlResponse(
    string DownloadUrl,
    DateTimeOffset ExpiresAt,
    string? Checksum,
    long SizeBytes
);
