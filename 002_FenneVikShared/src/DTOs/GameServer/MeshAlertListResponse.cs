namespace FenneVik.Shared.DTOs.GameServer;

/// <summary>
/// Response envelope for mesh alerts.
/// </summary>
public record MeshAlertListResponse(
    List<MeshAlertDto> Alerts,
    int TotalCount,
    int ActiveCount);
