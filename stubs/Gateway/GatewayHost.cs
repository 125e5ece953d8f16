// Stand-in for the FenneVik API gateway (the game's backend, not rebuilt here).
// A minimal API answering the launcher's calls from GatewayState, in the ApiResponse<T> envelope.
using System.Security.Cryptography;
using FenneVik.Shared.Constants;
using FenneVik.Shared.DTOs.Auth;
using FenneVik.Shared.DTOs.Cms;
using FenneVik.Shared.DTOs.Inventory;
using FenneVik.Shared.DTOs.Launcher;
using FenneVik.Shared.DTOs.Social;
using FenneVik.Shared.Enums;
using FenneVik.Shared.Models;

namespace FenneVik.Gateway;

public static class GatewayHost
{
    private const string LauncherZipPath = "/downloads/Solvilor-Launcher-Windows-x64.zip";
    private const int NewsPageSize = 20;

    /// <summary>
    /// Builds (does not start) the gateway bound to url (e.g. "http://127.0.0.1:0" for a free port),
    /// its state loaded from dataFile (default: gateway-data.json beside the assembly).
    /// </summary>
    public static WebApplication Build(string url, string? dataFile = null)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions
        {
            ApplicationName = typeof(GatewayHost).Assembly.GetName().Name,
            ContentRootPath = AppContext.BaseDirectory,
        });
        builder.WebHost.UseUrls(url);
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
        builder.Services.AddSingleton(GatewayState.Load(dataFile ?? Path.Combine(AppContext.BaseDirectory, "gateway-data.json")));

        var app = builder.Build();
        MapAuth(app);
        MapGameServer(app);
        MapSocial(app);

        app.MapGet("/api/inventory/mine", (int? type, HttpRequest request, GatewayState state) =>
        {
            var user = state.UserForToken(BearerToken(request));
            if (user is null) return Fail(401, "Please sign in.");
            var items = new List<UserInventoryItemDto>();
            // Only licence items are built here, so a filter for any other item type returns an
            // empty list.
            if (type is null || type == (int)ItemType.License)
            {
                lock (state.Sync)
                {
                    foreach (var gameId in state.Licences.GetValueOrDefault(user.Id) ?? [])
                    {
                        var name = state.Catalog.FirstOrDefault(g => g.GameId == gameId)?.Name ?? gameId;
                        items.Add(new UserInventoryItemDto(
                            $"lic-{user.Id}-{gameId}", user.Id, $"license-{gameId}", $"{name} Licence",
                            ItemType.License, ItemCategory.Meta, ItemRarity.Common, "", 1, "Purchase",
                            IsLocked: true, IsTradeable: false, new Dictionary<string, double>(),
                            [$"License.Game.{gameId}"], null, null, null, null, null, user.CreatedAt));
                    }
                }
            }
            return Ok(new InventoryListResponse(items));
        });

        app.MapGet(LauncherZipPath, (GatewayState state) =>
            state.GetZip(GatewayState.LauncherGameId) is { } zip
                ? Results.File(zip, "application/zip", "Solvilor-Launcher-Windows-x64.zip", enableRangeProcessing: true)
                : Fail(404, "No launcher build."));

        return app;
    }

    private static void MapAuth(WebApplication app)
    {
        app.MapPost(ApiRoutes.Auth.Login, (LoginRequest? body, GatewayState state) =>
        {
            if (string.IsNullOrWhiteSpace(body?.Email) || string.IsNullOrEmpty(body.Password))
                return Fail(400, "Email and password are required.");
            var user = state.FindUser(body.Email);
            if (user is null || user.Password != body.Password) return Fail(401, "Incorrect email or password.");
            var (token, expires) = state.IssueToken(user.Id);
            var info = new UserInfo(user.Id, user.Email, user.Username, user.DisplayName, user.Role, user.CreatedAt, [user.Role]);
            // IssueToken stores only the first token. The other two are fresh random hex that
            // nothing in this gateway keeps, so no route here will ever accept them.
            return Ok(new LoginResponse(token, GatewayState.NewOpaqueToken(), GatewayState.NewOpaqueToken(), expires, info));
        });

        app.MapPost(ApiRoutes.Auth.Logout, (HttpRequest request, GatewayState state) =>
        {
            var token = BearerToken(request);
            if (state.UserForToken(token) is null) return Fail(401, "Please sign in.");
            state.RevokeToken(token!);
            return Ok<object>(null, "Signed out.");
        });

        app.MapPost(ApiRoutes.Auth.ChangePassword, (ChangePasswordRequest? body, HttpRequest request, GatewayState state) =>
        {
            var user = state.UserForToken(BearerToken(request));
            if (user is null) return Fail(401, "Please sign in.");
            if (body is null || string.IsNullOrEmpty(body.NewPassword)) return Fail(400, "A new password is required.");
            if (user.Password != body.CurrentPassword) return Fail(400, "Current password is incorrect.");
            state.SetPassword(user, body.NewPassword);
            return Ok<object>(null, "Password changed.");
        });

        app.MapPost(ApiRoutes.Auth.ForgotPassword, (ForgotPasswordRequest? body, GatewayState state) =>
        {
            if (string.IsNullOrWhiteSpace(body?.Email)) return Fail(400, "Email is required.");
            if (state.FindUser(body.Email) is not null)
            {
                // Nothing delivers the code: it is only written to this process's console, while
                // the reply below says a code has been sent.
                var code = state.NewResetCode(body.Email);
                Console.WriteLine($"Password reset code for {body.Email.Trim()}: {code}");
            }
            return Ok<object>(null, "If the account exists, a verification code has been sent.");
        });

        app.MapPost(ApiRoutes.Auth.ConfirmForgotPassword, (ConfirmForgotPasswordRequest? body, GatewayState state) =>
        {
            if (string.IsNullOrWhiteSpace(body?.Email) || string.IsNullOrWhiteSpace(body.ConfirmationCode) || string.IsNullOrEmpty(body.NewPassword))
                return Fail(400, "Email, verification code and new password are required.");
            var user = state.FindUser(body.Email);
            if (user is null || !state.TakeResetCode(body.Email, body.ConfirmationCode)) return Fail(400, "Invalid verification code.");
            state.SetPassword(user, body.NewPassword);
            return Ok<object>(null, "Password reset.");
        });
    }

    private static void MapGameServer(WebApplication app)
    {
        app.MapGet("/api/gameserver/catalog", (GatewayState state) =>
        {
            List<GameCatalogDto> games;
            lock (state.Sync) games = state.Catalog.Where(g => g.IsVisible).OrderBy(g => g.SortOrder).ToList();
            return Ok(new GameCatalogListResponse(games, games.Count));
        });

        app.MapGet(ApiRoutes.GameServer.BuildById, (string gameId, GatewayState state) =>
        {
            lock (state.Sync)
            {
                var build = state.FindBuild(gameId);
                var zip = state.GetZip(gameId);
                if (build is null || zip is null) return Fail(404, $"No build for '{gameId}'.");
                var exe = build.GameId == GatewayState.LauncherGameId ? "SolvilorUpdater.exe" : $"{build.GameId}.exe";
                return Ok(new GameBuildDto(build.GameId, "Windows", build.Version, zip.LongLength, Sha256(zip), exe,
                    build.MinLauncherVersion, true, build.PatchNotes.ToList(), build.UpdatedAt));
            }
        });

        app.MapGet(ApiRoutes.GameServer.BuildDownload, (string gameId, HttpRequest request, GatewayState state) =>
        {
            lock (state.Sync)
            {
                var build = state.FindBuild(gameId);
                var zip = state.GetZip(gameId);
                if (build is null || zip is null) return Fail(404, $"'{gameId}' has no download.");
                var path = build.GameId == GatewayState.LauncherGameId ? LauncherZipPath : $"/files/builds/{build.GameId}.zip";
                var url = $"{request.Scheme}://{request.Host}{path}";
                // The one-hour expiry is only announced; the zip routes serve their files with no
                // token or time check.
                return Ok(new GameDownloadUrlResponse(url, DateTimeOffset.UtcNow.AddHours(1), Sha256(zip), zip.LongLength));
            }
        });

        app.MapGet("/files/builds/{gameId}.zip", (string gameId, GatewayState state) =>
            gameId != GatewayState.LauncherGameId && state.GetZip(gameId) is { } zip
                ? Results.File(zip, "application/zip", $"{gameId}.zip", enableRangeProcessing: true)
                : Fail(404, $"No file for '{gameId}'."));
    }

    private static void MapSocial(WebApplication app)
    {
        app.MapGet(ApiRoutes.Social.News, (int? category, string? pageToken, string? siteId, GatewayState state) =>
        {
            List<NewsPostSummaryDto> posts;
            lock (state.Sync)
            {
                posts = state.News
                    .Where(p => p.Status == NewsPostStatus.Published && p.PublishedAt is not null)
                    .Where(p => category is null || (int)p.Category == category)
                    .OrderByDescending(p => p.IsPinned).ThenByDescending(p => p.PublishedAt)
                    .Select(p => new NewsPostSummaryDto(p.PostId, p.Title, p.Slug, p.Summary, p.Category,
                        p.AuthorUsername, p.ImageUrl, p.IsPinned, p.PublishedAt, p.SiteId))
                    .ToList();
            }
            var offset = int.TryParse(pageToken, out var o) && o > 0 ? o : 0;
            var page = posts.Skip(offset).Take(NewsPageSize).ToList();
            var next = offset + page.Count < posts.Count ? (offset + page.Count).ToString() : null;
            return Ok(new NewsListResponse(page, posts.Count, next));
        });

        app.MapGet(ApiRoutes.Social.CmsPage, (string pageId, string? siteId, GatewayState state) =>
        {
            lock (state.Sync)
            {
                if (!state.CmsPages.TryGetValue(pageId, out var sections)) return Fail(404, $"No page '{pageId}'.");
                return Ok(new CmsPageDto(pageId, sections.Where(s => s.IsVisible).OrderBy(s => s.SortOrder).ToList()));
            }
        });
    }

    private static string? BearerToken(HttpRequest request)
    {
        var header = request.Headers.Authorization.ToString();
        return header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header["Bearer ".Length..].Trim() : null;
    }

    private static string Sha256(byte[] bytes) => Convert.ToHexStringLower(SHA256.HashData(bytes));

    private static IResult Ok<T>(T? data, string? message = null) => Results.Ok(new ApiResponse<T>(true, data, message));

    private static IResult Fail(int status, string message) =>
        Results.Json(new ApiResponse<object>(false, null, message), statusCode: status);
}
