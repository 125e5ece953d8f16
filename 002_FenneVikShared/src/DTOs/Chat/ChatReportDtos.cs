/*
 * Immutable records for chat reports: one report, requests to file and review a report, and admin
 * lists of bans, mutes and reports, each list paired with a separate total count.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Chat;

/// <summary>
/// MessageId, ReviewedBy and ReviewedAt are nullable, so a report can exist without them.
/// </summary>
public record ChatReportDto(
    string ReportId,
    string ChannelId,
    string? MessageId,
    string ReporterUserId,
    string ReportedUserId,
    string Reason,
    ReportStatus Status,
    string? ReviewedBy,
    DateTimeOffset? ReviewedAt,
    DateTimeOffset CreatedAt);

public record CreateReportRequest(
    string ChannelId,
    string? MessageId,
    string ReportedUserId,
    string Reason);

/// <summary>
/// Resolution defaults to null, so callers may omit it.
/// </summary>
public record ReviewReportRequest(
    ReportStatus Status,
    string? Resolution = null);

public record AdminBanListResponse(
    List<ChatBanDto> Bans,
    int TotalCount);

public record AdminMuteListResponse(
    List<ChatMuteDto> Mutes,
    int TotalCount);

public record ReportListResponse(
    List<ChatReportDto> Reports,
    int TotalCount);
