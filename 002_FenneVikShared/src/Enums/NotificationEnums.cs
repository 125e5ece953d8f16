/*
 * Defines notification categories and types; types carry explicit, gapped numbers.
 */
namespace FenneVik.Shared.Enums;

public enum NotificationCategory
{
    Social,
    Chat,
    Org,
    Commerce,
    System,
    Admin,
    Trading,
    Crafting
}

public enum NotificationType
{
    /// <summary>
    /// Types sit in bands of twenty, e.g. trade types 20 to 23, leaving room for insertion.
    /// </summary>
    FriendRequestReceived = 0,
    FriendRequestAccepted = 1,
    TradeOfferReceived = 20,
    TradeAccepted = 21,
    TradeDeclined = 22,
    TradeCompleted = 23,
    MarketplaceItemSold = 40,
    MarketplaceItemExpired = 41,
    CraftingComplete = 60,
    GenericNotification = 100
}
