/*
 * Declares the record types carried by admin support-ticket operations: requests to assign,
 * reprioritize or mark a ticket as duplicate, and responses for ticket lists, a single ticket with
 * its messages, and status counts.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Support;

// ─── Admin request types ───────────────────────────────────────────────────────

public record AssignTicketRequest(
    string AssignToUserId,
    string AssignToUsername);

public record UpdateTicketPriorityRequest(
    TicketPriority Priority);

/// <summary>
/// Holds the id of the other ticket that this one repeats.
/// </summary>
public record MarkDuplicateRequest(
    string DuplicateOfTicketId);

// ─── Admin response types ──────────────────────────────────────────────────────

public record TicketListResponse(
    List<SupportTicketSummaryDto> Tickets,
    int TotalCount,
    string? NextPageToken);

/// <summary>
/// Pairs one ticket with its message thread.
/// </summary>
public record TicketDetailResponse(
    SupportTicketDto Ticket,
    List<TicketMessageDto> Messages);

/// <summary>
/// Holds one count per ticket state, plus resolved-today and unassigned totals.
/// </summary>
public record SupportStatsDto(
    int OpenTickets,
    int UnderReviewTickets,
    int InProgressTickets,
    int WaitingOnUserTickets,
    int ResolvedToday,
    int TotalUnassigned);
