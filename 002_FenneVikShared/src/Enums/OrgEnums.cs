/*
 * Defines organization kinds, rank tiers, invitation and application states, emblems, permissions,
 * audit actions and join modes. Every enum here is numbered from zero in declaration order except
 * OrgPermission, a flags enum whose members are single bits that combine into one value.
 */
namespace FenneVik.Shared.Enums;

public enum OrgType
{
    Guild,
    Clan,
    Company,
    Platoon,
    Family
}

public enum OrgRankTier
{
    Leader,
    Officer,
    Member
}

public enum OrgInvitationStatus
{
    Pending,
    Accepted,
    Declined,
    Expired,
    Cancelled
}

public enum OrgEmblem
{
    Shield,
    Sword,
    Crown,
    Dragon,
    Eagle,
    Star
}

/// <summary>
/// Each member is one bit, so a set is tested with HasFlag or a bitwise AND; e.g. InviteMembers |
/// KickMembers is 1 + 4 = 5.
/// </summary>
[Flags]
public enum OrgPermission
{
    /// <summary>
    /// Zero means no permissions; HasFlag(None) is true for any value.
    /// </summary>
    None                  = 0,
    InviteMembers         = 1 << 0,
    ApproveApplications   = 1 << 1,
    KickMembers           = 1 << 2,
    EditOrgInfo           = 1 << 3,
    ManageRanks           = 1 << 4,
    ViewMemberNotes       = 1 << 5,
    EditMemberNotes       = 1 << 6,
    PromoteDemoteMembers  = 1 << 7,
    ViewAuditLog          = 1 << 8,
    ManageBank            = 1 << 9,
    ManageAlliances       = 1 << 10
}

public enum OrgApplicationStatus
{
    Pending,
    Approved,
    Denied,
    Withdrawn
}

public enum OrgAuditAction
{
    OrgCreated,
    OrgUpdated,
    OrgDissolved,
    MemberJoined,
    MemberLeft,
    MemberKicked,
    MemberPromoted,
    MemberDemoted,
    RankCreated,
    RankUpdated,
    RankDeleted,
    ApplicationReceived,
    ApplicationApproved,
    ApplicationDenied,
    InvitationSent,
    InvitationAccepted,
    InvitationDeclined,
    InvitationCancelled,
    LeadershipTransferred,
    LeadershipAutoSucceeded,
    MemberNoteUpdated,
    BrandingUpdated,
    JoinModeChanged,
    RanksUpdated,
    QuestionsUpdated
}

public enum OrgJoinMode
{
    Open,
    ApplicationRequired,
    InviteOnly
}
