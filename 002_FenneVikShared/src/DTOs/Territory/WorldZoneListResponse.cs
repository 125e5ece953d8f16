/*
 * Response that carries a list of world zone configurations together with a separate total count.
 */
namespace FenneVik.Shared.DTOs.Territory;

public record WorldZoneListResponse(
    List<WorldZoneConfigDto> Zones,
    int TotalCount);
