// Stand-in for the FenneVik API gateway (the game's backend, not rebuilt here).
// The state it answers from: loaded from gateway-data.json, changed by the requests, one lock.
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using FenneVik.Shared.DTOs.Cms;
using FenneVik.Shared.DTOs.Launcher;
using FenneVik.Shared.DTOs.Social;
using FenneVik.Shared.Enums;

namespace FenneVik.Gateway;

/// <summary>A user of the stand-in, with the plain password the data file gives.</summary>
public sealed class GatewayUser
{
    public string Id { get; set; } = "";
    public string Email { get; set; } = "";
    public string Username { get; set; } = "";
    public string DisplayName { get; set; } = "";
    public UserRole Role { get; set; }
    public DateTimeOffset CreatedAt { get; set; }
    public string Password { get; set; } = "";
}

/// <summary>The downloadable build of a title (or of "solvilor-launcher").</summary>
public sealed class GatewayBuild
{
    public string GameId { get; set; } = "";
    public string Version { get; set; } = "";
    public string MinLauncherVersion { get; set; } = "1.0.0";
    public DateTimeOffset UpdatedAt { get; set; }
    public List<PatchNote> PatchNotes { get; set; } = new();
}

/// <summary>A signed-in session: whose it is and until when it holds.</summary>
public sealed record GatewaySession(string UserId, DateTimeOffset ExpiresAt);

/// <summary>
/// Everything the gateway knows. Lock on <see cref="Sync"/> before reading or changing the
/// collections directly; the methods below take the lock themselves.
/// </summary>
public sealed class GatewayState
{
    public const string LauncherGameId = "solvilor-launcher";

    public object Sync { get; } = new();
    public List<GatewayUser> Users { get; set; } = new();
    /// <summary>User id → game ids the user holds a licence for.</summary>
    public Dictionary<string, List<string>> Licences { get; set; } = new();
    public List<GameCatalogDto> Catalog { get; set; } = new();
    public List<GatewayBuild> Builds { get; set; } = new();
    public List<NewsPostDto> News { get; set; } = new();
    /// <summary>Page id → its sections.</summary>
    public Dictionary<string, List<CmsPageSectionDto>> CmsPages { get; set; } = new();
    /// <summary>Access token → session.</summary>
    [JsonIgnore] public Dictionary<string, GatewaySession> Tokens { get; } = new();
    /// <summary>Lower-case email → the last reset code made for it.</summary>
    [JsonIgnore] public Dictionary<string, string> ResetCodes { get; } = new();

    private readonly Dictionary<string, byte[]> _zips = new();

    public static GatewayState Load(string dataFile)
    {
        var options = new JsonSerializerOptions(JsonSerializerDefaults.Web)
        {
            ReadCommentHandling = JsonCommentHandling.Skip,
            Converters = { new JsonStringEnumConverter() }, // data file only; answers keep numbers
        };
        return JsonSerializer.Deserialize<GatewayState>(File.ReadAllText(dataFile), options)
               ?? throw new InvalidDataException($"No gateway state in {dataFile}");
    }

    public GatewayUser? FindUser(string email)
    {
        lock (Sync) return Users.FirstOrDefault(u => string.Equals(u.Email, email.Trim(), StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>Issues a new access token (1 hour) for the user.</summary>
    public (string Token, DateTimeOffset ExpiresAt) IssueToken(string userId)
    {
        var token = NewToken();
        var expires = DateTimeOffset.UtcNow.AddHours(1);
        lock (Sync) Tokens[token] = new GatewaySession(userId, expires);
        return (token, expires);
    }

    /// <summary>The user a live token belongs to, or null.</summary>
    public GatewayUser? UserForToken(string? token)
    {
        if (string.IsNullOrEmpty(token)) return null;
        lock (Sync)
        {
            if (!Tokens.TryGetValue(token, out var session) || session.ExpiresAt <= DateTimeOffset.UtcNow) return null;
            return Users.FirstOrDefault(u => u.Id == session.UserId);
        }
    }

    public bool RevokeToken(string token)
    {
        lock (Sync) return Tokens.Remove(token);
    }

    /// <summary>Makes, keeps and returns a 6-digit reset code for the email.</summary>
    public string NewResetCode(string email)
    {
        var code = RandomNumberGenerator.GetInt32(0, 1_000_000).ToString("D6");
        lock (Sync) ResetCodes[email.Trim().ToLowerInvariant()] = code;
        return code;
    }

    /// <summary>The last reset code made for the email (tests read it here), or null.</summary>
    public string? GetResetCode(string email)
    {
        lock (Sync) return ResetCodes.GetValueOrDefault(email.Trim().ToLowerInvariant());
    }

    /// <summary>Uses up the code when it matches the last one made for the email.</summary>
    public bool TakeResetCode(string email, string code)
    {
        var key = email.Trim().ToLowerInvariant();
        lock (Sync)
        {
            if (!ResetCodes.TryGetValue(key, out var kept) || kept != code.Trim()) return false;
            ResetCodes.Remove(key);
            return true;
        }
    }

    public void SetPassword(GatewayUser user, string password)
    {
        lock (Sync) user.Password = password;
    }

    public GatewayBuild? FindBuild(string gameId)
    {
        lock (Sync) return Builds.FirstOrDefault(b => string.Equals(b.GameId, gameId, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>Changes the version a build announces (e.g. to make an update available).</summary>
    public void SetBuildVersion(string gameId, string version)
    {
        lock (Sync)
        {
            var build = FindBuild(gameId) ?? throw new KeyNotFoundException($"No build for {gameId}");
            build.Version = version;
            build.UpdatedAt = DateTimeOffset.UtcNow;
        }
    }

    /// <summary>The zip served for a build (the launcher zip for "solvilor-launcher"), or null when it has no build.</summary>
    public byte[]? GetZip(string gameId)
    {
        lock (Sync)
        {
            var build = FindBuild(gameId);
            if (build is null) return null;
            var isLauncher = build.GameId == LauncherGameId;
            var key = isLauncher ? $"{LauncherGameId}@{build.Version}" : build.GameId;
            if (!_zips.TryGetValue(key, out var zip))
            {
                var name = Catalog.FirstOrDefault(g => g.GameId == build.GameId)?.Name ?? build.GameId;
                zip = isLauncher ? GatewayZips.Launcher(build.Version) : GatewayZips.Game(build.GameId, name);
                _zips[key] = zip;
            }
            return zip;
        }
    }

    private static string NewToken() => Convert.ToHexStringLower(RandomNumberGenerator.GetBytes(32));

    public static string NewOpaqueToken() => NewToken();
}
