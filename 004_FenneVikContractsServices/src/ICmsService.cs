/*
 * Declares CMS access, split into public page reads and admin edits of page sections and page
 * metadata. Page reads and the section list take an optional siteId. The other calls are keyed by
 * pageId or sectionId alone.
 */
using FenneVik.Shared.DTOs.Cms;

namespace FenneVik.Contracts.Services;

public interface ICmsService
{
    // Public endpoints
    Task<CmsPageDto> GetPageAsync(string pageId, string? siteId = null);
    Task<List<CmsPageMetadataDto>> GetPagesByCategoryAsync(string category, string? siteId = null);
    /// <summary>
    /// Unlike the two calls above, this takes no siteId and may return null.
    /// </summary>
    Task<CmsPageMetadataDto?> GetPageMetadataAsync(string pageId);

    // Admin section endpoints
    Task<List<CmsPageSectionDto>> AdminGetSectionsAsync(string pageId, string? siteId = null);
    Task<CmsPageSectionDto> AdminCreateSectionAsync(CreateCmsSectionRequest request);
    /// <summary>
    /// Sections are updated and deleted by sectionId alone, without a pageId.
    /// </summary>
    Task<CmsPageSectionDto> AdminUpdateSectionAsync(string sectionId, UpdateCmsSectionRequest request);
    Task AdminDeleteSectionAsync(string sectionId);

    // Admin metadata endpoints
    Task<CmsPageMetadataDto> AdminCreatePageMetadataAsync(CreateCmsPageMetadataRequest request);
    /// <summary>
    /// Metadata is created from a request and then updated or deleted by pageId.
    /// </summary>
    Task<CmsPageMetadataDto> AdminUpdatePageMetadataAsync(string pageId, UpdateCmsPageMetadataRequest request);
    Task AdminDeletePageMetadataAsync(string pageId);
}
