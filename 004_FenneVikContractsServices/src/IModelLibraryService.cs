/*
 * Declares a model library: listing with an optional category, then fetch, create, update and
 * delete by modelId, plus separate uploads for a model's file and its thumbnail.
 */
using FenneVik.Shared.DTOs.Inventory;
using FenneVik.Shared.Enums;

namespace FenneVik.Contracts.Services;

public interface IModelLibraryService
{
    Task<ModelListResponse> GetModelsAsync(ModelCategory? category = null);
    Task<ModelLibraryItemDto> GetModelByIdAsync(string modelId);
    Task<ModelLibraryItemDto> CreateModelAsync(CreateModelRequest request);
    Task<ModelLibraryItemDto> UpdateModelAsync(string modelId, UpdateModelRequest request);
    Task DeleteModelAsync(string modelId);
    /// <summary>
    /// Both uploads are keyed by a modelId the caller already holds. Each takes the content as a
    /// Stream with its file name and content type and returns the item.
    /// </summary>
    Task<ModelLibraryItemDto> UploadModelFileAsync(string modelId, Stream fileStream, string fileName, string contentType);
    Task<ModelLibraryItemDto> UploadThumbnailAsync(string modelId, Stream fileStream, string fileName, string contentType);
}
