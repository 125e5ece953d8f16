/*
 * Record holding a query string, its results, a total count and counts keyed by category.
 */
namespace FenneVik.Shared.DTOs.Dashboard;

public record SearchResponse(
    string Query,
    List<SearchResultDto> Results,
    int TotalCount,
    Dictionary<string, int> CategoryCounts
);
