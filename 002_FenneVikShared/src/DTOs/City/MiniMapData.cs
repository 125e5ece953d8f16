namespace FenneVik.Shared.DTOs.City;

/// <summary>
/// Overview data for the full-district mini-map.
/// </summary>
public record MiniMapDataDto(
    List<MiniMapBuildingDto> Buildings,
    List<MiniMapDistrictDto> Districts,
    List<MiniMapFriendDto> OnlineFriends);

/// <summary>
/// A single housing plot on the mini-map overview.
/// </summary>
public record MiniMapBuildingDto(
    string UserId,
    string DisplayName,
    double X,
    double Z,
    string ColorHex,
    string District);

/// <summary>
/// A named district zone on the mini-map.
/// </summary>
public record MiniMapDistrictDto(
    string Name,
    double CenterX,
    double CenterZ,
    double Radius);

/// <summary>
/// A friend's position on the mini-map.
/// </summary>
public record MiniMapFriendDto(
    string UserId,
    string DisplayName,
    double X,
    double Z,
    bool IsOnline);
