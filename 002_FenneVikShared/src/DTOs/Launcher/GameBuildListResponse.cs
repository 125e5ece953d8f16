/*
 * Pairs a list of game builds with a separately supplied total count.
 */
namespace FenneVik.Shared.DTOs.Launcher;

public record GameBuildListResponse(
    List<GameBuildDto> Builds,
    int TotalCount
);
