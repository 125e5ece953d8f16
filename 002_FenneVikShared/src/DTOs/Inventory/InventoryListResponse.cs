/*
 * Response record holding one list of UserInventoryItemDto entries.
 */
namespace FenneVik.Shared.DTOs.Inventory;

public record InventoryListResponse(List<UserInventoryItemDto> Items);
