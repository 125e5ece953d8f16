namespace FenneVik.Shared.Enums;

public static class UserRoleExtensions
{
    private static readonly Dictionary<string, UserRole> CognitoGroupMap = new()
    {
        ["SuperAdmins"] = UserRole.SuperAdmin,
        ["SolvilorAdmins"] = UserRole.SolvilorAdmin,
        ["DevTeam"] = UserRole.DevTeam,
        ["SocietyAdmins"] = UserRole.SocietyAdmin,
        ["ZooAdmins"] = UserRole.ZooAdmin,
        ["Moderators"] = UserRole.Moderator,
        ["Players"] = UserRole.Player,
        // Legacy fallback — the original "Admins" group maps to the Solvilor admin role
        ["Admins"] = UserRole.SolvilorAdmin,
    };

    private static readonly Dictionary<UserRole, string> RoleToGroupMap = new()
    {
        [UserRole.SuperAdmin] = "SuperAdmins",
        [UserRole.SolvilorAdmin] = "SolvilorAdmins",
        [UserRole.DevTeam] = "DevTeam",
        [UserRole.SocietyAdmin] = "SocietyAdmins",
        [UserRole.ZooAdmin] = "ZooAdmins",
        [UserRole.Moderator] = "Moderators",
        [UserRole.Player] = "Players",
    };

    /// <summary>
    /// Returns the highest-privilege role from a collection of Cognito groups.
    /// </summary>
    public static UserRole DetermineHighestRole(IEnumerable<string> cognitoGroups)
    {
        // Starting at Player means an empty or unrecognised group list yields Player, never an
        // error.
        var highest = UserRole.Player;
        foreach (var group in cognitoGroups)
        {
            // Relies on UserRole values being ordered by privilege; unknown group names are
            // skipped rather than rejected.
            if (CognitoGroupMap.TryGetValue(group, out var role) && role > highest)
                highest = role;
        }
        return highest;
    }

    /// <summary>
    /// Returns all roles from a collection of Cognito groups (for user management UI).
    /// </summary>
    public static List<UserRole> DetermineAllRoles(IEnumerable<string> cognitoGroups)
    {
        // Player is always included, so a user in only "Moderators" gets [Moderator, Player].
        var roles = new HashSet<UserRole> { UserRole.Player };
        foreach (var group in cognitoGroups)
        {
            if (CognitoGroupMap.TryGetValue(group, out var role))
                roles.Add(role);
        }
        // Highest privilege first, by enum value; the set removes duplicates such as "Admins" plus
        // "SolvilorAdmins".
        return roles.OrderByDescending(r => r).ToList();
    }

    /// <summary>
    /// "Admins" has no reverse entry, so SolvilorAdmin maps back to "SolvilorAdmins"; any
    /// unmapped role falls back to "Players".
    /// </summary>
    public static string ToCognitoGroup(this UserRole role) =>
        RoleToGroupMap.TryGetValue(role, out var group) ? group : "Players";

    /// <summary>True if any of the roles is required (SuperAdmin always passes all).</summary>
    public static bool HasAnyRole(this IEnumerable<UserRole> roles, params UserRole[] required) =>
        roles.Any(r => r == UserRole.SuperAdmin || required.Contains(r));

    /// <summary>
    /// Every role with a value at or above Moderator counts, including DevTeam and all site admins.
    /// </summary>
    public static bool IsAdminLevel(this UserRole role) => role >= UserRole.Moderator;
}
