namespace FenneVik.Shared.DTOs.Social;

/// <summary>
/// Paginated org discovery response.
/// </summary>
public record OrgSearchResponse(
    List<OrgSummaryDto> Organizations,
    string? NextPageToken);
