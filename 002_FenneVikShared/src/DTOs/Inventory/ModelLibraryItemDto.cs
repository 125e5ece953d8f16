using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Inventory;

/// <summary>
/// A 3D model in the model library.
/// </summary>
public record ModelLibraryItemDto(
    string ModelId,
    string Name,
    string? Description,
    ModelCategory Category,
    List<string> Tags,
    string OriginalFileUrl,
    string GlbFileUrl,
    string? ThumbnailUrl,
    ModelTransformDto DefaultTransform,
    DateTimeOffset CreatedAt,
    string? CreatedBy,
    string? ConversionStatus = null,
    string? ConversionError = null,
    string? OriginalFileName = null);
