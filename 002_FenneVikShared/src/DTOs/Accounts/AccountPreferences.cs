/*
 * Account settings record; omitted arguments default to English, UTC, notifications on, dark
 * theme.
 */
namespace FenneVik.Shared.DTOs.Accounts;

public record AccountPreferences(
    string Language = "en",
    string TimeZone = "UTC",
    bool EmailNotifications = true,
    bool PushNotifications = true,
    string Theme = "dark"
);
