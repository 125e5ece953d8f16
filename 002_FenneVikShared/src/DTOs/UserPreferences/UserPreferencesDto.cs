/*
 * Records describing a user's preferences as three setting groups tied to a user id, with defaults
 * given in the constructor parameters.
 */
namespace FenneVik.Shared.DTOs.UserPreferences;

public record UserPreferencesDto(
    string UserId,
    NotificationPreferences Notifications,
    DisplayPreferences Display,
    PrivacyPreferences Privacy);

/// <summary>
/// Every category defaults to on except email, which defaults to off.
/// </summary>
public record NotificationPreferences(
    bool TradeNotifications = true,
    bool CraftingNotifications = true,
    bool SocialNotifications = true,
    bool MarketplaceNotifications = true,
    bool SystemNotifications = true,
    bool EmailNotifications = false);

/// <summary>
/// Theme, date format and time zone are plain strings, not validated here.
/// </summary>
public record DisplayPreferences(
    string Theme = "light",
    int PageSize = 20,
    bool CompactMode = false,
    string DateFormat = "relative",
    string TimeZone = "UTC");

/// <summary>
/// All four switches default to true.
/// </summary>
public record PrivacyPreferences(
    bool ShowOnlineStatus = true,
    bool ShowActivityFeed = true,
    bool AllowTradeRequests = true,
    bool AllowFriendRequests = true);
