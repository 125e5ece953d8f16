/*
 * Describes a product update where every field is nullable; Currency is absent, and IsAvailable
 * appears only here.
 */
namespace FenneVik.Shared.DTOs.Ecommerce;

/// <summary>
/// Only the trailing four parameters have defaults; the others must still be passed, even as null.
/// </summary>
public record UpdateProductRequest(
    string? Name,
    string? Description,
    decimal? Price,
    Guid? CategoryId,
    string? ImageUrl,
    Enums.ProductType? Type,
    bool? IsAvailable,
    int? Stock,
    Dictionary<string, System.Text.Json.JsonElement>? Metadata,
    List<string>? LinkedItemDefinitionIds = null,
    string? GameTag = null,
    string? ModelId = null,
    string? DownloadUrl = null);
