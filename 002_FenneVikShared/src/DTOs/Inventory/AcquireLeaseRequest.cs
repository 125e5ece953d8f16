using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Inventory;

/// <summary>
/// Request to acquire an edit lease on an inventory resource.
/// </summary>
/// <param name="ContextType">Type of resource being edited.</param>
/// <param name="ContextId">ID of the resource being edited.</param>
/// <param name="DurationSeconds">Lease duration in seconds (default: 5 minutes).</param>
public record AcquireLeaseRequest(LeaseContextType ContextType, string ContextId, int DurationSeconds = 300);

/// <summary>
/// Response from attempting to acquire an edit lease.
/// </summary>
/// <param name="Granted">Whether the lease was granted.</param>
/// <param name="Lease">The acquired lease (if granted).</param>
/// <param name="DeniedReason">Reason for denial (if not granted).</param>
/// <param name="CurrentHolder">Info about who currently holds the lease (if denied due to existing lease).</param>
public record AcquireLeaseResponse(
    bool Granted,
    InventoryLeaseDto? Lease,
    string? DeniedReason,
    InventoryLeaseDto? CurrentHolder);
