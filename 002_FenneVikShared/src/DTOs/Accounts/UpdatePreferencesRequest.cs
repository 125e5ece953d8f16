/*
 * Preference update record; each field is nullable and defaults to null when omitted.
 */
namespace FenneVik.Shared.DTOs.Accounts;

public record UpdatePreferencesRequest(
    string? Language = null,
    string? TimeZone = null,
    bool? EmailNotifications = null,
    bool? PushNotifications = null,
    string? Theme = null
);
