/*
 * Records for trade offers between two users: a full offer view with items and gold for each side,
 * and a creation request naming only the recipient.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Trading;

public record TradeOfferItemDto(
    string ItemKey,
    string ItemDefinitionId,
    string ItemName,
    int Quantity,
    string? ImageUrl);

/// <summary>
/// Each side has its own item list and gold amount; RespondedAt may be null while ExpiresAt may
/// not.
/// </summary>
public record TradeOfferDto(
    string TradeId,
    string InitiatorUserId,
    string InitiatorUsername,
    string RecipientUserId,
    string RecipientUsername,
    List<TradeOfferItemDto> InitiatorItems,
    List<TradeOfferItemDto> RecipientItems,
    int InitiatorGoldOffer,
    int RecipientGoldOffer,
    TradeOfferStatus Status,
    string? Message,
    DateTimeOffset CreatedAt,
    DateTimeOffset? RespondedAt,
    DateTimeOffset ExpiresAt);

public record CreateTradeOfferRequest(
    string RecipientUserId,
    List<TradeOfferItemRequest> OfferedItems,
    List<TradeOfferItemRequest> RequestedItems,
    int GoldOffer,
    int GoldRequested,
    string? Message);

/// <summary>
/// Names an item only by key and quantity, without the name, definition id or image that the offer
/// item view carries.
/// </summary>
public record TradeOfferItemRequest(
    string ItemKey,
    int Quantity);
