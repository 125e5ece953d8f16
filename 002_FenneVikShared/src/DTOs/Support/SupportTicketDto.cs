/*
 * Immutable positional record with value-based equality that carries one support ticket's fields,
 * from ids and enums to message count and timestamps.
 */
using System;
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Support;

/// <summary>
/// Only AssignedTo, AssignedToUsername, DuplicateOfTicketId and ResolvedAt are nullable.
/// </summary>
public record SupportTicketDto(
    string TicketId,
    string UserId,
    string Username,
    TicketType Type,
    TicketCategory Category,
    TicketSource Source,
    TicketPriority Priority,
    TicketStatus Status,
    string Subject,
    string Description,
    string? AssignedTo,
    string? AssignedToUsername,
    string? DuplicateOfTicketId,
    int MessageCount,
    DateTimeOffset CreatedAt,
    DateTimeOffset UpdatedAt,
    DateTimeOffset? ResolvedAt
);
