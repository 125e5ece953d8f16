/*
 * Declares the organization contract: create, read, update, dissolve and search orgs; membership,
 * including join, leave, kick, promote or demote, member notes and leadership transfer;
 * applications; invitations; and an audit log. Org-scoped calls are keyed by orgId, and calls on
 * one member also take a userId. Search and the audit log page with a pageToken string rather than
 * page numbers.
 */
using FenneVik.Shared.DTOs.Social;
using FenneVik.Shared.Enums;

namespace FenneVik.Contracts.Services;

public interface IOrgService
{
    // Orgs CRUD
    Task<OrgDto> CreateOrgAsync(CreateOrgRequest request);
    Task<OrgDto> GetOrgAsync(string orgId);
    Task<MyOrgResponse> GetMyOrgAsync();
    Task<OrgDto> UpdateOrgInfoAsync(string orgId, UpdateOrgInfoRequest request);
    Task<OrgDto> UpdateOrgRanksAsync(string orgId, UpdateOrgRanksRequest request);
    Task<OrgDto> UpdateApplicationQuestionsAsync(string orgId, UpdateApplicationQuestionsRequest request);
    Task DissolveOrgAsync(string orgId);
    /// <summary>
    /// Every search argument is optional and defaults to null.
    /// </summary>
    Task<OrgSearchResponse> SearchOrgsAsync(string? query = null, OrgType? type = null, string? pageToken = null);

    // Members
    Task<OrgMemberListResponse> GetMembersAsync(string orgId);
    Task<OrgMemberDto> JoinOrgAsync(string orgId);
    Task LeaveOrgAsync(string orgId);
    Task KickMemberAsync(string orgId, string userId);
    Task<OrgMemberDto> PromoteDemoteMemberAsync(string orgId, string userId, PromoteDemoteMemberRequest request);
    Task UpdateMemberNoteAsync(string orgId, string userId, UpdateMemberNoteRequest request);
    /// <summary>
    /// Unlike the other member calls, it takes no userId argument.
    /// </summary>
    Task TransferLeadershipAsync(string orgId, TransferLeadershipRequest request);

    // Applications
    Task<OrgApplicationListResponse> GetApplicationsAsync(string orgId);
    Task<OrgApplicationDto> SubmitApplicationAsync(SubmitApplicationRequest request);
    /// <summary>
    /// A review needs both orgId and applicationId, while SubmitApplicationAsync takes only a
    /// request.
    /// </summary>
    Task<OrgApplicationDto> ReviewApplicationAsync(string orgId, string applicationId, ReviewApplicationRequest request);
    Task WithdrawApplicationAsync(string orgId, string applicationId);
    Task<OrgApplicationListResponse> GetMyApplicationsAsync();

    // Invitations
    Task<OrgInvitationListResponse> GetOrgInvitationsAsync(string orgId);
    Task<OrgInvitationDto> SendInvitationAsync(string orgId, SendInvitationRequest request);
    /// <summary>
    /// Accept and decline are keyed by invitationId alone, while CancelInvitationAsync also takes
    /// the orgId.
    /// </summary>
    Task<OrgInvitationDto> AcceptInvitationAsync(string invitationId);
    Task DeclineInvitationAsync(string invitationId);
    Task CancelInvitationAsync(string orgId, string invitationId);
    Task<OrgInvitationListResponse> GetMyInvitationsAsync();

    // Audit Log
    Task<OrgAuditLogResponse> GetAuditLogAsync(string orgId, string? pageToken = null);
}
