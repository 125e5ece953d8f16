/*
 * Record for one search hit with a double relevance score, where only ImageUrl may be null.
 */
namespace FenneVik.Shared.DTOs.Dashboard;

public record SearchResultDto(
    string Id,
    string Title,
    string Description,
    string Category,
    string? ImageUrl,
    string Url,
    double Relevance
);
