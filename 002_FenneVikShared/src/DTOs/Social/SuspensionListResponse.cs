/*
 * Holds one page of user suspensions with a total count; NextPageToken defaults to null.
 */
namespace FenneVik.Shared.DTOs.Social;

public record SuspensionListResponse(
    List<UserSuspensionDto> Suspensions,
    int TotalCount,
    string? NextPageToken = null);
