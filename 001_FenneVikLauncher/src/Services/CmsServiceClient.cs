/*
 * Sends the CMS page and section calls to the gateway, public reads and admin writes, each as one
 * GatewayServiceClient helper call. Route escapes path ids and puts them into the route. WithQuery
 * leaves out an optional siteId when it is null. A failed envelope makes any call throw
 * HttpRequestException.
 */
using FenneVik.Contracts.Services;
using FenneVik.Shared.Constants;
using FenneVik.Shared.DTOs.Cms;

namespace FenneVik.Launcher.Services;

/// <summary>
/// ICmsService over the API gateway: each member is one call to its route.
/// </summary>
public class CmsServiceClient : GatewayServiceClient, ICmsService
{
    public CmsServiceClient(IHttpClientFactory httpClientFactory) : base(httpClientFactory)
    {
    }

    /// <summary>
    /// The route is filled first and the query is appended after it. pageId "home" with a null
    /// siteId gives the CmsPage route with {pageId} replaced by "home" and no query string.
    /// </summary>
    public Task<CmsPageDto> GetPageAsync(string pageId, string? siteId = null) =>
        GetAsync<CmsPageDto>(WithQuery(Route(ApiRoutes.Social.CmsPage, ("pageId", pageId)), ("siteId", siteId)));

    /// <summary>
    /// category is always sent. siteId is only added when it is not null.
    /// </summary>
    public Task<List<CmsPageMetadataDto>> GetPagesByCategoryAsync(string category, string? siteId = null) =>
        GetAsync<List<CmsPageMetadataDto>>(WithQuery(ApiRoutes.Social.CmsPages, ("category", category), ("siteId", siteId)));

    /// <summary>
    /// A success envelope with no data returns null rather than throwing.
    /// </summary>
    public Task<CmsPageMetadataDto?> GetPageMetadataAsync(string pageId) =>
        GetAsync<CmsPageMetadataDto?>(Route(ApiRoutes.Social.CmsPageMetadata, ("pageId", pageId)));

    public Task<List<CmsPageSectionDto>> AdminGetSectionsAsync(string pageId, string? siteId = null) =>
        GetAsync<List<CmsPageSectionDto>>(WithQuery(Route(ApiRoutes.Social.AdminCmsSections, ("pageId", pageId)), ("siteId", siteId)));

    public Task<CmsPageSectionDto> AdminCreateSectionAsync(CreateCmsSectionRequest request) =>
        PostAsync<CmsPageSectionDto>(ApiRoutes.Social.AdminCmsCreateSection, request);

    /// <summary>
    /// Update and delete share the AdminCmsSection route; PUT or DELETE picks the action.
    /// </summary>
    public Task<CmsPageSectionDto> AdminUpdateSectionAsync(string sectionId, UpdateCmsSectionRequest request) =>
        PutAsync<CmsPageSectionDto>(Route(ApiRoutes.Social.AdminCmsSection, ("sectionId", sectionId)), request);

    public Task AdminDeleteSectionAsync(string sectionId) =>
        DeleteAsync(Route(ApiRoutes.Social.AdminCmsSection, ("sectionId", sectionId)));

    /// <summary>
    /// Create posts to the collection route. Update and delete below address one page by id on
    /// AdminCmsPage.
    /// </summary>
    public Task<CmsPageMetadataDto> AdminCreatePageMetadataAsync(CreateCmsPageMetadataRequest request) =>
        PostAsync<CmsPageMetadataDto>(ApiRoutes.Social.AdminCmsPages, request);

    public Task<CmsPageMetadataDto> AdminUpdatePageMetadataAsync(string pageId, UpdateCmsPageMetadataRequest request) =>
        PutAsync<CmsPageMetadataDto>(Route(ApiRoutes.Social.AdminCmsPage, ("pageId", pageId)), request);

    public Task AdminDeletePageMetadataAsync(string pageId) =>
        DeleteAsync(Route(ApiRoutes.Social.AdminCmsPage, ("pageId", pageId)));
}
