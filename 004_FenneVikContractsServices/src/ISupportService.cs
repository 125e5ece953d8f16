/*
 * Declares the asynchronous support-ticket operations, grouped into player calls and admin calls;
 * every ticket-scoped call takes the ticket's string id as its first argument, and most return a
 * ticket, message or list DTO.
 */
using FenneVik.Shared.DTOs.Support;
using FenneVik.Shared.Enums;

namespace FenneVik.Contracts.Services;

public interface ISupportService
{
    // ── Player endpoints ─────────────────────────────────────────────────

    Task<SupportTicketDto> CreateTicketAsync(CreateTicketRequest request);
    /// <summary>
    /// Both arguments are optional and default to null, so callers can omit either or pass only one
    /// by name.
    /// </summary>
    Task<TicketListResponse> GetMyTicketsAsync(TicketStatus? status = null, string? pageToken = null);
    Task<TicketDetailResponse> GetTicketDetailAsync(string ticketId);
    Task<TicketMessageDto> AddMessageAsync(string ticketId, AddTicketMessageRequest request);
    /// <summary>
    /// Returns a bare Task with no DTO, so a caller that needs the closed ticket's state must fetch
    /// it again, for example through GetTicketDetailAsync.
    /// </summary>
    Task CloseTicketAsync(string ticketId);

    // ── Admin endpoints ──────────────────────────────────────────────────

    Task<TicketListResponse> AdminGetTicketsAsync(
        TicketType? type = null, TicketStatus? status = null,
        TicketPriority? priority = null, TicketCategory? category = null,
        string? assignedTo = null, string? pageToken = null);
    Task<TicketDetailResponse> AdminGetTicketDetailAsync(string ticketId);
    Task<SupportTicketDto> AdminUpdateStatusAsync(string ticketId, UpdateTicketStatusRequest request);
    Task<SupportTicketDto> AdminAssignAsync(string ticketId, AssignTicketRequest request);
    Task<SupportTicketDto> AdminUpdatePriorityAsync(string ticketId, UpdateTicketPriorityRequest request);
    Task<SupportTicketDto> AdminMarkDuplicateAsync(string ticketId, MarkDuplicateRequest request);
    Task<TicketMessageDto> AdminAddMessageAsync(string ticketId, AddTicketMessageRequest request);
    Task<SupportStatsDto> AdminGetStatsAsync();
}
