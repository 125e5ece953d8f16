/*
 * Declares player housing calls: the caller's own or a given user's housing, layout updates, a
 * vote for a user, a leaderboard limited to 20 entries by default, and mini-map data.
 */
using FenneVik.Shared.DTOs.City;

namespace FenneVik.Contracts.Services;

public interface IHousingService
{
    Task<PlayerHousingDto> GetMyHousingAsync();
    Task<PlayerHousingDto> GetUserHousingAsync(string userId);
    Task<PlayerHousingDto> UpdateLayoutAsync(UpdateHousingLayoutRequest request);
    Task VoteAsync(string userId);
    Task<HousingLeaderboardResponse> GetLeaderboardAsync(int limit = 20);
    Task<MiniMapDataDto> GetMiniMapDataAsync();
}
