/*
 * Declares mission definition management: listing filtered by category and zone tag, listing per
 * zone and per giver, create, update, delete, duplicate and bulk delete, reading and saving a
 * mission's graph, and export. Each call is awaited.
 */
using FenneVik.Shared.DTOs.Missions;
using FenneVik.Shared.DTOs.Inventory;
using FenneVik.Shared.Enums;

namespace FenneVik.Contracts.Services;

public interface IMissionService
{
    // Mission definitions CRUD
    Task<MissionDefinitionListResponse> GetMissionsAsync(
        MissionCategory? category = null, string? zoneTag = null);
    Task<MissionDefinitionDto> GetMissionAsync(string missionId);
    Task<MissionDefinitionListResponse> GetMissionsForZoneAsync(string zoneTag);
    Task<MissionDefinitionListResponse> GetMissionsForGiverAsync(string giverTag);
    Task<MissionDefinitionDto> CreateMissionAsync(CreateMissionRequest request);
    Task<MissionDefinitionDto> UpdateMissionAsync(string missionId, UpdateMissionRequest request);
    Task DeleteMissionAsync(string missionId);
    /// <summary>
    /// Takes only the source missionId and returns a separate MissionDefinitionDto.
    /// </summary>
    Task<MissionDefinitionDto> DuplicateMissionAsync(string missionId);
    Task<BulkOperationResult> BulkDeleteMissionsAsync(BulkDeleteRequest request);

    // Mission graph
    Task<MissionGraphDto> GetMissionGraphAsync(string missionId);
    /// <summary>
    /// Saving takes the whole MissionGraphDto and returns nothing, so the stored graph is read back
    /// through GetMissionGraphAsync.
    /// </summary>
    Task SaveMissionGraphAsync(string missionId, MissionGraphDto graph);

    // Export
    Task<List<MissionDefinitionDto>> ExportAllAsync();
    /// <summary>
    /// The exports return plain lists instead of the list response type the listing calls use.
    /// </summary>
    Task<List<MissionDefinitionDto>> ExportForZoneAsync(string zoneTag);
    Task<string> GetDefinitionVersionAsync();
}
