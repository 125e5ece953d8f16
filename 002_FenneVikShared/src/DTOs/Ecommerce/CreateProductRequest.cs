/*
 * Carries the data for creating a product: required core fields, stock and metadata, plus optional
 * link, tag, model and download values.
 */
namespace FenneVik.Shared.DTOs.Ecommerce;

/// <summary>
/// The last four parameters default to null, so callers may omit them.
/// </summary>
public record CreateProductRequest(
    string Name,
    string Description,
    decimal Price,
    string Currency,
    Guid CategoryId,
    string ImageUrl,
    Enums.ProductType Type,
    int Stock,
    Dictionary<string, System.Text.Json.JsonElement> Metadata,
    List<string>? LinkedItemDefinitionIds = null,
    string? GameTag = null,
    string? ModelId = null,
    string? DownloadUrl = null);
