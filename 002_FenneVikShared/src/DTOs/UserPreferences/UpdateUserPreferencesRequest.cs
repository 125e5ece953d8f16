/*
 * Request carrying optional preference groups; each defaults to null, so callers may send any
 * subset.
 */
namespace FenneVik.Shared.DTOs.UserPreferences;

public record UpdateUserPreferencesRequest(
    NotificationPreferences? Notifications = null,
    DisplayPreferences? Display = null,
    PrivacyPreferences? Privacy = null);
