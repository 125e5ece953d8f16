/*
 * Positional records describing a mod scan with per-file states, an uploaded file's storage
 * location and checksum, a download link with its expiry, and a stored file's metadata.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Launcher;

/// <summary>
/// InstalledModVersion is nullable, so consumers must handle a scan result that carries no version.
/// </summary>
public record ModScanResult(
    ModStatus OverallStatus,
    string? InstalledModVersion,
    List<ModFileStatus> FileStatuses);

public record ModFileStatus(
    string RelativePath,
    string Description,
    ModFileState State);

/// <summary>
/// File sizes use long, so sizes above int's roughly 2 GB limit still fit.
/// </summary>
public record ModFileUploadResponse(
    string S3Url,
    string S3Key,
    string Sha256Checksum,
    long FileSizeBytes);

public record ModDownloadUrlResponse(
    string DownloadUrl,
    DateTimeOffset ExpiresAt,
    string Checksum);

public record ModFileInfo(string S3Key, string FileName, long SizeBytes, DateTimeOffset LastModified, string S3Url);
