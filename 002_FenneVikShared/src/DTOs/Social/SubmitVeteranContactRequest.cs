/*
 * Holds the contact and service details a veteran submits; the nullable members, such as Phone and
 * ResumeUrl, may be left out.
 */
namespace FenneVik.Shared.DTOs.Social;

public record SubmitVeteranContactRequest(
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
    string? ResumeSummary);
