/*
 * Notification history, badge and mark-read records, all declared without members.
 */
namespace FenneVik.Shared.DTOs.Notifications;

public record NotificationHistoryResponse;

public record BadgeCountResponse;

public record MarkReadRequest;
