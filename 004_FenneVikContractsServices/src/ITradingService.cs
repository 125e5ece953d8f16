/*
 * Declares asynchronous trading operations in four groups: player trade offers, player marketplace
 * listings, player history, and admin oversight including per-user trading freezes. Offers and
 * listings are addressed by string ids, and each state change on them returns the updated DTO.
 */
using FenneVik.Shared.DTOs.Trading;
using FenneVik.Shared.Enums;

namespace FenneVik.Contracts.Services;

public interface ITradingService
{
    // ── Trade Offers (Player) ───────────────────────────────────────────

    Task<TradeOfferDto> CreateTradeOfferAsync(CreateTradeOfferRequest request);
    Task<TradeOfferDto> AcceptTradeOfferAsync(string tradeId);
    Task<TradeOfferDto> DeclineTradeOfferAsync(string tradeId);
    Task<TradeOfferDto> CancelTradeOfferAsync(string tradeId);
    Task<TradeOfferDto> GetTradeOfferAsync(string tradeId);
    /// <summary>
    /// The outgoing and incoming variants share one list response type and an optional status
    /// filter that defaults to null.
    /// </summary>
    Task<TradeOfferListResponse> GetMyTradeOffersAsync(TradeOfferStatus? status = null);
    Task<TradeOfferListResponse> GetIncomingTradeOffersAsync(TradeOfferStatus? status = null);

    // ── Marketplace (Player) ────────────────────────────────────────────

    Task<MarketplaceListingDto> CreateListingAsync(CreateMarketplaceListingRequest request);
    Task<MarketplaceListingDto> CancelListingAsync(string listingId);
    Task<MarketplaceListingDto> BuyListingAsync(string listingId);
    Task<MarketplaceListingDto> GetListingAsync(string listingId);
    Task<MarketplaceListingListResponse> GetMyListingsAsync(MarketplaceListingStatus? status = null);
    /// <summary>
    /// All six parameters are optional and default to null, so callers can pass any subset by name;
    /// maxPriceGold is an int?, so null and 0 are distinct values.
    /// </summary>
    Task<MarketplaceListingListResponse> SearchMarketplaceAsync(
        string? searchTerm = null, ItemType? itemType = null, ItemRarity? minRarity = null,
        int? maxPriceGold = null, string? sortBy = null, string? pageToken = null);

    // ── History (Player) ────────────────────────────────────────────────

    Task<TradeHistoryResponse> GetTradeHistoryAsync(string? pageToken = null);
    /// <summary>
    /// When days is omitted it is 30.
    /// </summary>
    Task<PriceHistoryResponse> GetPriceHistoryAsync(string itemDefinitionId, int days = 30);

    // ── Admin ───────────────────────────────────────────────────────────

    Task<AdminTradeListResponse> GetAllTradesAsync(TradeOfferStatus? status = null, string? userId = null);
    Task<TradeOfferDto> AdminCancelTradeAsync(string tradeId);
    Task<AdminListingListResponse> GetAllListingsAsync(MarketplaceListingStatus? status = null, string? userId = null);
    Task<MarketplaceListingDto> AdminDelistAsync(string listingId);
    /// <summary>
    /// Takes the user id apart from the request body and returns the same response type as
    /// GetTradingStatusAsync.
    /// </summary>
    Task<TradingStatusResponse> FreezeTradingAsync(string userId, FreezeTradingRequest request);
    Task<TradingStatusResponse> GetTradingStatusAsync(string userId);
    Task<FrozenUsersResponse> GetAllFrozenUsersAsync();
}
