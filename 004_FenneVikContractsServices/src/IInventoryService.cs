/*
 * Declares the inventory and economy contract: the caller's inventory, item definitions, crafting
 * recipes and crafting, harvest nodes, create, update and delete for each definition kind, bulk
 * operations, a lease, vendor catalogs and pricing. Every member is awaited. The inventory listing
 * takes optional type and game-tag filters and pages with a cursor string instead of page numbers.
 * The create, update and delete members share one shape: create takes a request, update takes an
 * id plus a request, and delete takes only the id.
 */
using FenneVik.Shared.DTOs.Economy;
using FenneVik.Shared.DTOs.Inventory;
using FenneVik.Shared.Enums;

namespace FenneVik.Contracts.Services;

public interface IInventoryService
{
    // User inventory
    Task<InventoryListResponse> GetMyInventoryAsync(ItemType? type = null, string? gameTag = null, string? cursor = null);
    Task<UserInventoryItemDto> GetInventoryItemAsync(string itemId);
    /// <summary>
    /// Returns the item as a UserInventoryItemDto, the type GetInventoryItemAsync and
    /// GrantItemAsync also return.
    /// </summary>
    Task<UserInventoryItemDto> ConsumeItemAsync(ConsumeItemRequest request);

    // Item definitions
    Task<ItemDefinitionListResponse> GetItemDefinitionsAsync(
        ItemType? type = null, ItemRarity? rarity = null, string? gameTag = null);
    Task<ItemDefinitionDto> GetItemDefinitionAsync(string itemId);

    // Crafting
    Task<CraftingRecipeListResponse> GetRecipesAsync(
        RecipeCategory? category = null, CraftingStation? station = null);
    Task<CraftingRecipeDto> GetRecipeAsync(string recipeId);
    /// <summary>
    /// Crafting returns its own CraftItemResponse rather than an inventory item DTO.
    /// </summary>
    Task<CraftItemResponse> CraftItemAsync(CraftItemRequest request);

    // Harvest nodes
    Task<HarvestNodeListResponse> GetHarvestNodesAsync(HarvestNodeType? nodeType = null);
    Task<HarvestNodeDefinitionDto> GetHarvestNodeAsync(string nodeId);

    // CRUD
    Task<ItemDefinitionDto> CreateItemDefinitionAsync(CreateItemDefinitionRequest request);
    Task<ItemDefinitionDto> UpdateItemDefinitionAsync(string itemId, UpdateItemDefinitionRequest request);
    Task DeleteItemDefinitionAsync(string itemId);
    Task<UserInventoryItemDto> GrantItemAsync(GrantItemRequest request);

    Task<CraftingRecipeDto> CreateRecipeAsync(CreateCraftingRecipeRequest request);
    Task<CraftingRecipeDto> UpdateRecipeAsync(string recipeId, UpdateCraftingRecipeRequest request);
    Task DeleteRecipeAsync(string recipeId);

    Task<HarvestNodeDefinitionDto> CreateHarvestNodeAsync(CreateHarvestNodeRequest request);
    Task<HarvestNodeDefinitionDto> UpdateHarvestNodeAsync(string nodeId, UpdateHarvestNodeRequest request);
    Task DeleteHarvestNodeAsync(string nodeId);

    // Bulk operations
    Task<BulkOperationResult> BulkDeleteItemDefinitionsAsync(BulkDeleteRequest request);
    Task<BulkOperationResult> BulkUpdateItemRarityAsync(BulkUpdateRarityRequest request);
    /// <summary>
    /// All three bulk deletes take the same BulkDeleteRequest type and return a
    /// BulkOperationResult, whether they target item definitions, recipes or harvest nodes.
    /// </summary>
    Task<BulkOperationResult> BulkDeleteRecipesAsync(BulkDeleteRequest request);
    Task<BulkOperationResult> BulkUpdateRecipeStationAsync(BulkUpdateStationRequest request);
    Task<BulkOperationResult> BulkDeleteHarvestNodesAsync(BulkDeleteRequest request);

    // Lease management
    Task<LeaseStatusResponse> GetLeaseStatusAsync();
    /// <summary>
    /// ReleaseLeaseAsync and GetLeaseStatusAsync take no arguments, so which lease they act on is
    /// not chosen through parameters.
    /// </summary>
    Task<AcquireLeaseResponse> AcquireLeaseAsync(AcquireLeaseRequest request);
    Task ReleaseLeaseAsync();
    Task<InventoryLeaseDto> HeartbeatLeaseAsync(HeartbeatLeaseRequest request);

    // Vendor catalog
    Task<VendorCatalogListResponse> GetVendorsAsync();
    Task<VendorCatalogDto> GetVendorAsync(string vendorId);
    Task<List<VendorCatalogDto>> GetVendorsByZoneAsync(string zoneTag);
    Task<VendorCatalogDto> CreateVendorAsync(CreateVendorCatalogRequest request);
    Task<VendorCatalogDto> UpdateVendorAsync(string vendorId, UpdateVendorCatalogRequest request);
    Task DeleteVendorAsync(string vendorId);
    /// <summary>
    /// This is the only member here with a nullable result, so callers must handle null as well as
    /// an empty list; zoneTag defaults to null.
    /// </summary>
    Task<List<VendorCatalogDto>?> ExportVendorsAsync(string? zoneTag = null);

    // Bulk pricing & suggestions
    Task BulkUpdatePricesAsync(BulkPriceUpdateRequest request);
    /// <summary>
    /// The suggestion is keyed by an item definition id rather than a user inventory item id.
    /// Unlike the other bulk members, BulkUpdatePricesAsync returns no result.
    /// </summary>
    Task<ItemPricingSuggestionDto> GetPricingSuggestionAsync(string itemDefinitionId);
}
