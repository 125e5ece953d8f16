namespace FenneVik.Shared.DTOs.Inventory;

/// <summary>
/// Request to heartbeat an existing lease to keep it alive.
/// </summary>
/// <param name="ExtendDurationSeconds">Time to extend the lease by (default: 5 minutes).</param>
public record HeartbeatLeaseRequest(int ExtendDurationSeconds = 300);

/// <summary>
/// Response from checking lease status.
/// </summary>
/// <param name="HasActiveLease">Whether there's an active lease.</param>
/// <param name="ActiveLease">The active lease (if exists).</param>
/// <param name="CanAcquire">Whether the current user can acquire the lease.</param>
public record LeaseStatusResponse(bool HasActiveLease, InventoryLeaseDto? ActiveLease, bool CanAcquire);
