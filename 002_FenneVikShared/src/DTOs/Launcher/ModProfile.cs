/*
 * Describes a mod version by its installer script URL and checksum, plus the files expected, each
 * with a relative path and SHA-256 checksum.
 */
namespace FenneVik.Shared.DTOs.Launcher;

public record ModProfile(
    string ModVersion,
    string GameExecutableName,
    string InstallerScriptUrl,
    string InstallerScriptChecksum,
    List<ModFileDefinition> ExpectedFiles);

public record ModFileDefinition(
    string RelativePath,
    string Sha256Checksum,
    string Description);
