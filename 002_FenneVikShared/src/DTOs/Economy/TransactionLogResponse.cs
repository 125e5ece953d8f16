namespace FenneVik.Shared.DTOs.Economy;

/// <summary>
/// Paginated transaction log response.
/// </summary>
public record TransactionLogResponse(
    List<TransactionLogEntryDto> Entries,
    int TotalCount,
    int Page,
    int PageSize
);
