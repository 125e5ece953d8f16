/*
 * Declares the awaited contract for game servers and the systems around them: server listing,
 * launch, stop, connected players and metrics; mesh topology, workers, zones, a player heat map,
 * metrics history, alert rules and alerts; imported load tests; territory plots and per-zone
 * territory config; world zones and per-zone terraform rules; properties; and the game catalog.
 * Every member returns a Task. Plot operations are keyed by a zoneId together with a plotId, so a
 * plot is addressed within its zone. Several list calls take page and page size arguments with
 * defaults.
 */
using FenneVik.Shared.DTOs.GameServer;
using FenneVik.Shared.DTOs.Launcher;
using FenneVik.Shared.DTOs.Territory;
using FenneVik.Shared.Enums;
using FenneVik.Shared.Models;

namespace FenneVik.Contracts.Services;

public interface IGameServerService
{
    /// <summary>
    /// All arguments are optional: with none, the call passes a null region, page 1 and a page size
    /// of 20.
    /// </summary>
    Task<PagedResult<GameServerDto>> GetServersAsync(string? region = null, int page = 1, int pageSize = 20);
    Task<GameServerDto> GetServerByIdAsync(string serverId);
    Task<GameServerDto> LaunchServerAsync(LaunchServerRequest request);
    Task StopServerAsync(string serverId);
    Task<List<PlayerConnectionDto>> GetConnectedPlayersAsync(string serverId);
    Task<GameServerMetrics> GetServerMetricsAsync(string serverId);

    // Mesh topology methods
    Task<MeshTopologyResponse> GetMeshTopologyAsync();
    Task<MeshWorkerDto> GetWorkerAsync(string workerId);
    Task<List<MeshZoneDto>> GetMeshZonesAsync();
    Task<PlayerHeatMapResponse> GetPlayerHeatMapAsync();
    /// <summary>
    /// The window is given as two DateTimeOffset values, so each bound carries its own UTC offset.
    /// </summary>
    Task<MeshMetricsHistoryResponse> GetMetricsHistoryAsync(DateTimeOffset from, DateTimeOffset to);
    Task<List<AlertRuleDto>> GetAlertRulesAsync();
    Task<AlertRuleDto> CreateAlertRuleAsync(CreateAlertRuleRequest request);
    /// <summary>
    /// The rule is addressed by ruleId apart from the request body, the same id
    /// DeleteAlertRuleAsync takes.
    /// </summary>
    Task<AlertRuleDto> UpdateAlertRuleAsync(string ruleId, UpdateAlertRuleRequest request);
    Task DeleteAlertRuleAsync(string ruleId);
    /// <summary>
    /// The status filter is an optional AlertStatus, and the default page size here is 50, not the
    /// 20 used for servers and load tests.
    /// </summary>
    Task<MeshAlertListResponse> GetMeshAlertsAsync(AlertStatus? status = null, int page = 1, int pageSize = 50);
    /// <summary>
    /// Acknowledge and resolve take only an alertId and return no result, so a caller that needs
    /// the alert's new state must fetch it again.
    /// </summary>
    Task AcknowledgeAlertAsync(string alertId);
    Task ResolveAlertAsync(string alertId);

    // Load Testing
    Task<LoadTestListResponse> GetLoadTestsAsync(int page = 1, int pageSize = 20);
    Task<LoadTestResultDto> GetLoadTestAsync(string testId);
    Task<LoadTestResultDto> ImportLoadTestAsync(ImportLoadTestRequest request);
    Task DeleteLoadTestAsync(string testId);

    // Territory Management
    Task<TerritoryPlotListResponse> GetTerritoryPlotsAsync(string zoneId);
    Task<TerritoryPlotDto> GetTerritoryPlotAsync(string zoneId, string plotId);
    Task<TerritoryPlotDto> CreateTerritoryPlotAsync(CreateTerritoryPlotRequest request);
    Task<TerritoryPlotDto> UpdateTerritoryPlotAsync(string zoneId, string plotId, UpdateTerritoryPlotRequest request);
    Task DeleteTerritoryPlotAsync(string zoneId, string plotId);
    /// <summary>
    /// Transfer returns the updated plot, while RevokePlotClaimAsync returns nothing.
    /// </summary>
    Task<TerritoryPlotDto> TransferPlotAsync(string zoneId, string plotId, TransferPlotRequest request);
    Task RevokePlotClaimAsync(string zoneId, string plotId);
    /// <summary>
    /// Territory config is addressed by zoneId alone, with no plotId.
    /// </summary>
    Task<TerritoryConfigDto> GetTerritoryConfigAsync(string zoneId);
    Task<TerritoryConfigDto> UpdateTerritoryConfigAsync(string zoneId, UpdateTerritoryConfigRequest request);
    /// <summary>
    /// Takes no zone argument, unlike the other territory members.
    /// </summary>
    Task<TerritoryStatsDto> GetTerritoryStatsAsync();

    // World Zone Configuration
    Task<WorldZoneListResponse> GetWorldZonesAsync();
    Task<WorldZoneConfigDto> GetWorldZoneAsync(string zoneId);
    Task<WorldZoneConfigDto> CreateWorldZoneAsync(CreateWorldZoneConfigRequest request);
    Task<WorldZoneConfigDto> UpdateWorldZoneAsync(string zoneId, UpdateWorldZoneConfigRequest request);
    Task DeleteWorldZoneAsync(string zoneId);

    // Terraform Rules
    Task<TerraformRulesDto> GetTerraformRulesAsync(string zoneId);
    Task<TerraformRulesDto> UpdateTerraformRulesAsync(string zoneId, UpdateTerraformRulesRequest request);

    // Property Management
    Task<PropertyListResponse> GetPropertiesAsync(string? zoneId = null, PropertyType? propertyType = null, int page = 1, int pageSize = 50);
    Task<PropertyDto> GetPropertyAsync(string propertyId);
    Task<PropertyDto> TransferPropertyAsync(string propertyId, TransferPropertyRequest request);
    Task EvictPropertyAsync(string propertyId);

    // Game Catalog
    Task<List<GameCatalogDto>> GetGameCatalogAsync();
    Task<List<GameCatalogDto>> GetGameCatalogAdminAsync();
    Task<GameCatalogDto> GetGameCatalogEntryAsync(string gameId);
    Task<GameCatalogDto> CreateGameCatalogEntryAsync(CreateGameCatalogRequest request);
    Task<GameCatalogDto> UpdateGameCatalogEntryAsync(string gameId, UpdateGameCatalogRequest request);
    Task DeleteGameCatalogEntryAsync(string gameId);
}
