using FenneVik.Shared.DTOs.Dashboard;

namespace FenneVik.Contracts.Services;

/// <summary>
/// Service for searching and discovering users across the platform.
/// </summary>
public interface ISearchService
{
    /// <summary>
    /// Search for users by a query, optionally limited to a category.
    /// </summary>
    Task<SearchResponse> SearchAsync(string query, string? category = null);
}
