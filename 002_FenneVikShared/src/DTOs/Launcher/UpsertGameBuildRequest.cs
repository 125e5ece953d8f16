/*
 * Input for a game build record that names the S3 bucket and key it is stored under; validation
 * requires every field but the last two.
 */
using System.ComponentModel.DataAnnotations;

namespace FenneVik.Shared.DTOs.Launcher;

/// <summary>
/// When omitted, IsAvailable defaults to true and PatchNotes to null.
/// </summary>
public record UpsertGameBuildRequest(
    [Required] string Platform,
    [Required] string LatestVersion,
    [Required] long BuildSizeBytes,
    [Required] string S3Bucket,
    [Required] string S3Key,
    [Required] string Checksum,
    [Required] string ExecutableRelativePath,
    [Required] string MinLauncherVersion,
    bool IsAvailable = true,
    List<PatchNote>? PatchNotes = null
);
