/*
 * Describes a stored veteran contact: the submitted fields plus an identifier, status, admin
 * notes, sharing and timestamps.
 */
namespace FenneVik.Shared.DTOs.Social;

/// <summary>
/// CreatedAt and UpdatedAt are plain strings, so callers must parse them themselves.
/// </summary>
public record VeteranContactDto(
    string ContactId,
    string FullName,
    string Email,
    string? Phone,
    string BranchOfService,
    string Rank,
    string MOS,
    int? YearsOfService,
    string? Skills,
    string? DesiredRoles,
    string? Location,
    string? ResumeUrl,
    string? ResumeSummary,
    string Status,
    string? AdminNotes,
    string? SharedWith,
    string CreatedAt,
    string UpdatedAt);
