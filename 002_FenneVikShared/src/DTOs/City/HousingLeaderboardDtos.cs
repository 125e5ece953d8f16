namespace FenneVik.Shared.DTOs.City;

/// <summary>
/// A single row in the housing leaderboard. The client renders rows in the
/// order received.
///
/// Fields:
///   UserId          – The player's identifier.
///   DisplayName     – Nickname shown to viewers.
///   VisitCount      – Number of visits to this house.
///   FurnitureCount  – Number of furniture pieces placed in this house.
///   CommunityVotes  – Community vote score for this house.
/// </summary>
public record HousingLeaderboardEntry(
    string UserId,
    string DisplayName,
    int VisitCount,
    int FurnitureCount,
    int CommunityVotes);

/// <summary>
/// Response container for the housing leaderboard.
///
/// Fields:
///   Entries        – Leaderboard rows for this page.
///   TotalCount     – Total houses across all pages, so the client can render
///                    a "page x of y" footer.
/// </summary>
public record HousingLeaderboardResponse(
    List<HousingLeaderboardEntry> Entries,
    int TotalCount);
