/*
 * Supplies the launcher with its game list, per-game patch manifests, download URLs and the set of
 * games the user owns, all requested over one HttpClient. The game list is resolved in tiers: an
 * in-memory list, then a copy in SecureStorage younger than 30 minutes, then the gameserver
 * catalog endpoint, then CMS pages merged with the hardcoded catalog, and last the hardcoded
 * catalog alone. Lists fetched from either endpoint are written back to SecureStorage, and
 * whatever list is obtained stays in memory for the life of the instance until RefreshCatalogAsync
 * clears both caches and fetches again. Ownership combines license tags from the user's inventory
 * with every catalog game that has a free platform link, and is computed once per instance.
 * Network, parsing and storage exceptions are caught along these paths and turned into fallback
 * data or null.
 */
using System.Net.Http.Json;
using FenneVik.Contracts.Services;
using FenneVik.Shared.DTOs.Launcher;
using FenneVik.Shared.Enums;
using FenneVik.Shared.Models;

namespace FenneVik.Launcher.Services;

/// <summary>
/// Resolves game catalog and build data from the backend API with local caching.
/// Falls back to hardcoded catalog when the gameserver API is unavailable.
/// </summary>
public class GameCatalogService : IGameCatalogService
{
    /// <summary>
    /// SecureStorage key holding the serialized catalog JSON; it is read only when
    /// CacheTimestampKey also holds a value.
    /// </summary>
    private const string CacheKey = "game_catalog_cache";
    /// <summary>
    /// SecureStorage key holding the round-trip ("O") UTC time of the last save, which
    /// LoadCachedCatalogAsync compares against CacheDuration.
    /// </summary>
    private const string CacheTimestampKey = "game_catalog_cache_ts";
    /// <summary>
    /// Age limit for the persisted catalog only; the in-memory list has no expiry and lives until
    /// RefreshCatalogAsync runs.
    /// </summary>
    private static readonly TimeSpan CacheDuration = TimeSpan.FromMinutes(30);

    /// <summary>
    /// Every endpoint in this class is a relative path, so each request resolves against the base
    /// address of this named client.
    /// </summary>
    private readonly HttpClient _httpClient;
    /// <summary>
    /// Null until the first GetGamesAsync or RefreshCatalogAsync completes; after that it holds
    /// whichever tier produced the list, including the hardcoded fallback.
    /// </summary>
    private List<GameTitle>? _memoryCache;

    /// <summary>
    /// The named client is created once here and reused for every request this instance makes.
    /// </summary>
    public GameCatalogService(IHttpClientFactory httpClientFactory)
    {
        _httpClient = httpClientFactory.CreateClient("GatewayClient");
    }

    /// <summary>
    /// Checks tiers in a fixed order (memory, then SecureStorage, then network), so a network
    /// request is made only when both caches miss.
    /// </summary>
    public async Task<List<GameTitle>> GetGamesAsync()
    {
        // Return from memory if available.
        if (_memoryCache is not null)
        {
            // Returns a new list each time, so a caller that adds or removes items does not change
            // the cached one.
            return [.. _memoryCache];
        }

        // Try loading from persistent cache.
        var cached = await LoadCachedCatalogAsync();
        // A null here covers a missing timestamp, an expired entry, empty JSON or a read or parse
        // failure alike.
        if (cached is not null)
        {
            // Promotes the stored list into memory so later calls skip SecureStorage entirely.
            _memoryCache = cached;
            return [.. cached];
        }

        // Fetch from the dedicated gameserver API.
        var games = await FetchGamesFromApiAsync();
        // The result is kept even when it came from the hardcoded catalog, so later calls do not
        // retry the network until RefreshCatalogAsync is called.
        _memoryCache = games;
        return [.. games];
    }

    /// <summary>
    /// Goes through GetGamesAsync, so it may trigger the full tiered load on first use.
    /// </summary>
    public async Task<GameTitle?> GetGameByIdAsync(string gameId)
    {
        var games = await GetGamesAsync();
        // Exact, case-sensitive match on GameId; an unknown id yields null.
        return games.FirstOrDefault(g => g.GameId == gameId);
    }

    /// <summary>
    /// Asks the builds endpoint first and, on any failure, falls back to the static manifest table,
    /// which returns null for ids it lacks.
    /// </summary>
    public async Task<PatchManifest?> GetPatchManifestAsync(string gameId)
    {
        // Try the gameserver API for build info.
        try
        {
            // The id is substituted as-is into the path template.
            var endpoint = "/api/gameserver/builds/{gameId}".Replace("{gameId}", gameId);
            var response = await _httpClient.GetAsync(endpoint);
            // A non-success status skips straight to the fallback table, the same as a thrown
            // exception.
            if (response.IsSuccessStatusCode)
            {
                // Deserializes the ApiResponse envelope; a missing envelope or a null Data both
                // lead to the fallback.
                var buildResponse = await response.Content.ReadFromJsonAsync<ApiResponse<GameBuildDto>>();
                if (buildResponse?.Data is not null)
                {
                    var build = buildResponse.Data;
                    // The patch URL is built from the id and the reported latest version; a null
                    // checksum becomes an empty string and null patch notes become an empty list.
                    return new PatchManifest(
                        GameId: gameId,
                        LatestVersion: build.LatestVersion,
                        PatchSizeBytes: build.BuildSizeBytes,
                        PatchUrl: $"https://patches.studio-games.example/{gameId}/{build.LatestVersion}.patch",
                        Checksum: build.Checksum ?? string.Empty,
                        PatchNotes: build.PatchNotes ?? [],
                        ReleasedAt: build.UpdatedAt);
                }
            }
        }
        catch
        {
            // API not available — fall through to fallback.
        }

        // Fallback manifests (local/dev).
        FallbackPatchManifests.TryGetValue(gameId, out var manifest);
        // TryGetValue leaves manifest null when the id has no entry, so null is returned in that
        // case.
        return manifest;
    }

    /// <summary>
    /// Clears both caches and then refetches, so the next GetGamesAsync returns the fresh list; the
    /// owned-games set is not cleared here.
    /// </summary>
    public async Task RefreshCatalogAsync()
    {
        // Cleared first so the memory tier cannot serve the old list if the later steps throw.
        _memoryCache = null;

        // Storage removal failures are ignored; the refetch below still runs.
        try
        {
            // Removing the persisted entries means FetchGamesFromApiAsync's fallback cannot return
            // the pre-refresh stored list, so a total network failure ends in the hardcoded
            // catalog.
            SecureStorage.Remove(CacheKey);
            SecureStorage.Remove(CacheTimestampKey);
        }
        catch { /* Best effort */ }

        // Unlike GetGamesAsync, the network tiers are tried here without consulting either cache
        // first.
        _memoryCache = await FetchGamesFromApiAsync();
    }

    /// <summary>
    /// Has no fallback: returns null on a non-success status, an exception, or a response without
    /// Data.
    /// </summary>
    public async Task<GameDownloadUrlResponse?> GetDownloadUrlAsync(string gameId)
    {
        try
        {
            // Same path pattern as the manifest request, with a download suffix.
            var endpoint = "/api/gameserver/builds/{gameId}/download".Replace("{gameId}", gameId);
            var response = await _httpClient.GetAsync(endpoint);
            if (response.IsSuccessStatusCode)
            {
                var data = await response.Content.ReadFromJsonAsync<ApiResponse<GameDownloadUrlResponse>>();
                // Null-conditional access yields null when the body deserializes to null.
                return data?.Data;
            }
        }
        catch
        {
            // API not available.
        }

        // Reached on a non-success status or after a caught exception.
        return null;
    }

    // ----------------------------------------------------------------
    // API fetch — try dedicated gameserver catalog, then CMS page
    // metadata merge, then fall back to hardcoded catalog.
    // ----------------------------------------------------------------

    private async Task<List<GameTitle>> FetchGamesFromApiAsync()
    {
        // 1. Try the dedicated gameserver catalog endpoint.
        try
        {
            // Tier one; a non-success status or an exception moves on to the CMS tier.
            var catResponse = await _httpClient.GetAsync("/api/gameserver/catalog");
            if (catResponse.IsSuccessStatusCode)
            {
                var catData = await catResponse.Content.ReadFromJsonAsync<ApiResponse<GameCatalogListResponse>>();
                // An empty games list is treated like a failure and falls through to the CMS tier,
                // so an empty catalog is never cached from this endpoint.
                if (catData?.Data?.Games is { Count: > 0 })
                {
                    // The full description falls back to the short one. DevelopmentPhase and
                    // DevelopmentProgress are left at their defaults on this path.
                    var games = catData.Data.Games.Select(g => new GameTitle(
                        GameId: g.GameId,
                        Name: g.Name,
                        ShortDescription: g.ShortDescription,
                        FullDescription: g.FullDescription ?? g.ShortDescription,
                        Developer: g.Developer,
                        Publisher: g.Publisher,
                        HeaderImageUrl: g.HeaderImageUrl,
                        LogoImageUrl: g.LogoImageUrl,
                        TrailerUrl: g.TrailerUrl,
                        Genres: g.Genres,
                        Tags: g.Tags,
                        PlatformLinks: g.PlatformLinks,
                        ReleaseInfo: g.ReleaseInfo,
                        SystemRequirements: g.SystemRequirements)).ToList();

                    // Only games from this response are saved; unlike the CMS tier, hardcoded
                    // titles missing from the response are not added.
                    await SaveCatalogToCacheAsync(games);
                    return games;
                }
            }
        }
        catch
        {
            // Gameserver API not available — fall through to CMS.
        }

        // 2. Try building from CMS page metadata.
        try
        {
            // Tier two requests the games category of CMS pages for a fixed site id.
            const string endpoint = "/api/social/cms/pages?category=games&siteId=solvilor";
            var response = await _httpClient.GetAsync(endpoint);
            // From here on, failures return the stored catalog if one is still valid, otherwise a
            // copy of the hardcoded list, and nothing is written to SecureStorage.
            if (!response.IsSuccessStatusCode)
            {
                return await GetCachedOrFallbackAsync();
            }

            var data = await response.Content.ReadFromJsonAsync<ApiResponse<List<Shared.DTOs.Cms.CmsPageMetadataDto>>>();
            // A null envelope, null Data or empty page list all take the same fallback.
            if (data?.Data is not { Count: > 0 })
            {
                return await GetCachedOrFallbackAsync();
            }

            // One GameTitle is built per CMS page, in page order; duplicate slugs produce
            // duplicate entries.
            var games = new List<GameTitle>();

            // Pages are processed one at a time, so each page with a linked project costs one
            // extra sequential request.
            foreach (var page in data.Data)
            {
                // Check dev progress for linked projects.
                string? devPhase = null;
                // Both stay null unless the progress request succeeds, and a null phase and
                // progress are what the catalog carries for released games.
                int? devProgress = null;
                // Pages without a linked project id skip the progress request entirely.
                if (!string.IsNullOrEmpty(page.LinkedProjectId))
                {
                    try
                    {
                        // The project id is interpolated into the path unchanged.
                        var progEndpoint = $"/api/social/projects/public/{page.LinkedProjectId}/progress";
                        var progResponse = await _httpClient.GetAsync(progEndpoint);
                        if (progResponse.IsSuccessStatusCode)
                        {
                            var progData = await progResponse.Content.ReadFromJsonAsync<ApiResponse<Shared.DTOs.Projects.ProjectProgressWidgetDto>>();
                            if (progData?.Data is not null)
                            {
                                // Phase and completion percent are copied as-is from the progress
                                // response.
                                devPhase = progData.Data.Phase;
                                devProgress = progData.Data.CompletionPercent;
                            }
                        }
                    }
                    catch { /* Progress unavailable — treat as released */ }
                }

                // Merge CMS data with fallback rich data.
                var gameId = page.Slug;
                // The page slug becomes the GameId and is matched exactly against the hardcoded
                // list to supply fields the CMS page lacks.
                var fallback = FallbackCatalog.FirstOrDefault(f => f.GameId == gameId);

                // CMS values win where present: the title always comes from the page, and a page
                // description replaces both the short and full description. For example, a page
                // whose slug matches a hardcoded id keeps that entry's genres, tags, links and
                // requirements, while a slug with no match gets empty lists, a fixed developer and
                // publisher name, and release info with version 0.1.0.
                var game = new GameTitle(
                    GameId: gameId,
                    Name: page.Title,
                    ShortDescription: page.Description ?? fallback?.ShortDescription ?? string.Empty,
                    FullDescription: page.Description ?? fallback?.FullDescription ?? string.Empty,
                    Developer: fallback?.Developer ?? "Caldenex Games",
                    Publisher: fallback?.Publisher ?? "Caldenex Games",
                    HeaderImageUrl: page.ImageUrl ?? fallback?.HeaderImageUrl,
                    LogoImageUrl: fallback?.LogoImageUrl,
                    TrailerUrl: fallback?.TrailerUrl,
                    Genres: fallback?.Genres ?? [],
                    Tags: fallback?.Tags ?? [],
                    PlatformLinks: fallback?.PlatformLinks ?? [],
                    ReleaseInfo: fallback?.ReleaseInfo ?? new GameReleaseInfo("0.1.0", null, true, false),
                    SystemRequirements: fallback?.SystemRequirements,
                    DevelopmentPhase: devPhase,
                    DevelopmentProgress: devProgress);

                // Each merged title is added even if its slug has no hardcoded counterpart.
                games.Add(game);
            }

            // Also add games from the fallback catalog that are NOT in the CMS response.
            var cmsGameIds = games.Select(g => g.GameId).ToHashSet();
            // Hardcoded titles whose ids did not appear as slugs are appended unchanged; for
            // example, if the CMS returns two pages matching two of the five hardcoded ids, the
            // result holds those two merged titles plus the other three.
            foreach (var fallbackGame in FallbackCatalog)
            {
                // Membership uses the HashSet's default ordinal comparer, so a slug differing only
                // in case does not suppress the hardcoded entry.
                if (!cmsGameIds.Contains(fallbackGame.GameId))
                {
                    games.Add(fallbackGame);
                }
            }

            // The merged list, including appended hardcoded titles, is persisted with a new
            // timestamp.
            await SaveCatalogToCacheAsync(games);
            return games;
        }
        catch
        {
            // Catches failures from the CMS request, its deserialization, or saving; per-page
            // progress failures are already caught inside the loop.
            return await GetCachedOrFallbackAsync();
        }
    }

    /// <summary>
    /// Last resort for the network tiers: an unexpired stored catalog if one exists, otherwise the
    /// hardcoded catalog.
    /// </summary>
    private async Task<List<GameTitle>> GetCachedOrFallbackAsync()
    {
        var cached = await LoadCachedCatalogAsync();
        // Copies the static list so the list handed back and later held in _memoryCache is a
        // separate instance from the shared hardcoded one.
        return cached ?? [.. FallbackCatalog];
    }

    // ----------------------------------------------------------------
    // Persistent caching (secure storage)
    // ----------------------------------------------------------------

    private async Task<List<GameTitle>?> LoadCachedCatalogAsync()
    {
        // Any exception from storage access or JSON parsing is converted to a null result, which
        // callers treat as a cache miss.
        try
        {
            // The timestamp is read first, so a stored catalog without a timestamp is ignored.
            var tsStr = await SecureStorage.GetAsync(CacheTimestampKey);
            // Missing or empty timestamp means nothing was saved, or RefreshCatalogAsync removed
            // it.
            if (string.IsNullOrEmpty(tsStr))
            {
                return null;
            }

            // Expiry is checked only when the timestamp parses; an unparseable timestamp skips
            // this check and the stored JSON is still used. Example: a catalog saved 31 minutes
            // ago is older than 30 minutes and is rejected, one saved 29 minutes ago is returned.
            if (DateTimeOffset.TryParse(tsStr, out var cachedAt) &&
                DateTimeOffset.UtcNow - cachedAt > CacheDuration)
            {
                return null; // Expired
            }

            // Read only after the timestamp passes, so an expired catalog is never deserialized.
            var json = await SecureStorage.GetAsync(CacheKey);
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }

            // Deserialization uses default System.Text.Json options, matching how
            // SaveCatalogToCacheAsync serializes; malformed JSON throws and ends in the catch.
            return System.Text.Json.JsonSerializer.Deserialize<List<GameTitle>>(json);
        }
        catch
        {
            // Storage and parse errors both count as a miss.
            return null;
        }
    }

    /// <summary>
    /// Writes the catalog and then its timestamp; failures are ignored, so the caller's in-memory
    /// result is unaffected.
    /// </summary>
    private async Task SaveCatalogToCacheAsync(List<GameTitle> games)
    {
        try
        {
            // Serialized with default options, which LoadCachedCatalogAsync relies on when reading
            // it back.
            var json = System.Text.Json.JsonSerializer.Serialize(games);
            await SecureStorage.SetAsync(CacheKey, json);
            // Written after the JSON, so if the first write throws, the timestamp is not refreshed
            // for data that was never stored.
            await SecureStorage.SetAsync(CacheTimestampKey, DateTimeOffset.UtcNow.ToString("O"));
        }
        catch { /* Best effort */ }
    }

    // ----------------------------------------------------------------
    // Ownership
    // ----------------------------------------------------------------

    private HashSet<string>? _ownedGameIds;

    /// <summary>
    /// Computed once per instance. The same set instance is returned to every caller once it is
    /// filled, so changes a caller makes to it are seen by later callers.
    /// </summary>
    public async Task<HashSet<string>> GetOwnedGameIdsAsync()
    {
        // Once set, the stored set is returned directly without any network or catalog check.
        if (_ownedGameIds is not null)
        {
            // Returns the shared instance rather than a copy.
            return _ownedGameIds;
        }

        // Filled locally and published only when complete, so a call made while this one is
        // running computes its own set instead of getting one that is still being filled.
        var ownedGameIds = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        // Check inventory for LicenseGame items
        try
        {
            // The inventory query filters by a numeric item type; only the returned items' tags
            // are examined below.
            var endpoint = "/api/inventory/mine?type=43";
            // A non-success status or exception leaves the set empty here, so ownership then comes
            // only from free games.
            var response = await _httpClient.GetAsync(endpoint);
            if (response.IsSuccessStatusCode)
            {
                // Property names are matched case-insensitively when reading this response.
                var inventoryResponse = await response.Content.ReadFromJsonAsync<ApiResponse<Shared.DTOs.Inventory.InventoryListResponse>>(
                    new System.Text.Json.JsonSerializerOptions { PropertyNameCaseInsensitive = true });

                // Pattern match binds items only when the envelope, Data and Items are all
                // non-null.
                if (inventoryResponse?.Data?.Items is { } items)
                {
                    // Every item's tags are scanned, so one item can grant several games.
                    foreach (var item in items)
                    {
                        foreach (var tag in item.GameplayTags)
                        {
                            // The prefix match ignores case, matching the set's own comparer.
                            if (tag.StartsWith("License.Game.", StringComparison.OrdinalIgnoreCase))
                            {
                                // Strips the prefix to leave the game id; for example, a tag
                                // "License.Game.plushie-warfare" adds "plushie-warfare". A tag
                                // equal to the bare prefix adds an empty string.
                                ownedGameIds.Add(tag["License.Game.".Length..]);
                            }
                        }
                    }
                }
            }
        }
        catch
        {
            // Inventory unavailable — rely on catalog fallback
        }

        // Free-to-play games are always "owned"
        var games = await GetGamesAsync();
        // Goes through GetGamesAsync, so the free-game check uses whichever catalog tier is
        // current, possibly the hardcoded one.
        foreach (var game in games)
        {
            // One free platform link is enough to count the whole game as owned.
            if (game.PlatformLinks.Any(p => p.IsFree))
            {
                // The set ignores duplicates, so a game both licensed and free appears once.
                ownedGameIds.Add(game.GameId);
            }
        }

        // The first call to finish publishes its set; a concurrent one returns that same set.
        return _ownedGameIds ??= ownedGameIds;
    }

    /// <summary>
    /// Goes through the cached owned set, so ownership granted after the first computation is not
    /// seen by this instance.
    /// </summary>
    public async Task<bool> OwnsGameAsync(string gameId)
    {
        var owned = await GetOwnedGameIdsAsync();
        // Uses the set's case-insensitive comparer, unlike the exact match in GetGameByIdAsync, so
        // "Plushie-Warfare" and "plushie-warfare" both match.
        return owned.Contains(gameId);
    }

    // ----------------------------------------------------------------
    // Hardcoded fallback catalog
    // Used when the gameserver API is unavailable (local dev).
    // URLs are placeholders until real assets are provisioned.
    // ----------------------------------------------------------------

    private static readonly List<GameTitle> FallbackCatalog =
    [
        new GameTitle(
            GameId: "project-caldenex",
            Name: "Project Caldenex",
            ShortDescription: "A sci-fi co-op RPG set in the Solvilor. Team up with friends to explore, fight, and uncover the mysteries of a fractured galaxy.",
            FullDescription: "Project Caldenex is a sci-fi co-op RPG built on Unreal Engine 5. Team up with up to four players to explore a richly detailed galaxy torn apart by an ancient cataclysm. Engage in tactical squad-based combat, customize your character with deep RPG progression, craft powerful gear from salvaged materials, and make choices that shape the narrative of an evolving universe.\n\nFeatures:\n- 4-player co-op campaign with dynamic storytelling\n- Deep character customization and RPG progression\n- Tactical squad-based combat with class synergies\n- Crafting system with property inheritance\n- Player housing and guild headquarters\n- Regular content updates and seasonal story arcs",
            Developer: "Solvilor Studios",
            Publisher: "Solvilor Studios",
            HeaderImageUrl: null, // Set when assets are uploaded
            LogoImageUrl: null,
            TrailerUrl: null,
            Genres: ["RPG", "Co-op", "Sci-Fi"],
            Tags: ["Multiplayer", "Story-Rich", "Crafting", "Squad-Based", "Open World"],
            PlatformLinks:
            [
                new GamePlatformLink(GamePlatform.Steam, "https://store.steampowered.com/app/projectcaldenex", null, false),
                new GamePlatformLink(GamePlatform.Web, "https://studio-games.example/store/project-caldenex", null, false),
            ],
            ReleaseInfo: new GameReleaseInfo("0.2.0-alpha", new DateTimeOffset(2026, 1, 15, 0, 0, 0, TimeSpan.Zero), IsEarlyAccess: true),
            SystemRequirements: new GameSystemRequirements(
                MinOs: "Windows 10 64-bit", MinCpu: "Intel Core i5-8400 / AMD Ryzen 5 2600",
                MinRam: "16 GB", MinGpu: "NVIDIA GTX 1060 6GB / AMD RX 580",
                MinStorage: "50 GB SSD",
                RecOs: "Windows 11 64-bit", RecCpu: "Intel Core i7-12700K / AMD Ryzen 7 5800X",
                RecRam: "32 GB", RecGpu: "NVIDIA RTX 3070 / AMD RX 6800 XT",
                RecStorage: "50 GB NVMe SSD")),

        new GameTitle(
            GameId: "project-caldenex-online",
            Name: "Project Caldenex Online",
            ShortDescription: "A massive multiplayer online shooter in the Solvilor. Fight for territory, trade on the marketplace, and forge your legacy.",
            FullDescription: "Project Caldenex Online takes the Solvilor into a persistent MMO world. Thousands of players clash across sprawling battlefields, compete for territory control, and build thriving economies on a player-driven marketplace. Deep progression systems, large-scale faction warfare, and an ever-expanding universe make every session unique.\n\nFeatures:\n- Massive persistent open world with seamless zones\n- Large-scale PvP faction warfare and territory control\n- Player-driven economy and marketplace\n- Guild/organization system with city building\n- Deep crafting pipeline with 28+ item types\n- Competitive ranked PvP seasons\n- Cross-progression with Project Caldenex cosmetics",
            Developer: "Solvilor Studios",
            Publisher: "Solvilor Studios",
            HeaderImageUrl: null,
            LogoImageUrl: null,
            TrailerUrl: null,
            Genres: ["MMO", "Shooter", "RPG"],
            Tags: ["Multiplayer", "Open World", "PvP", "PvE", "Trading", "Crafting"],
            PlatformLinks:
            [
                new GamePlatformLink(GamePlatform.Steam, "https://store.steampowered.com/app/caldenexonline", null, false),
                new GamePlatformLink(GamePlatform.Web, "https://studio-games.example/store/caldenex-online", null, false),
            ],
            ReleaseInfo: new GameReleaseInfo("0.1.0-alpha", new DateTimeOffset(2026, 3, 1, 0, 0, 0, TimeSpan.Zero), IsEarlyAccess: true),
            SystemRequirements: new GameSystemRequirements(
                MinOs: "Windows 10 64-bit", MinCpu: "Intel Core i5-10400 / AMD Ryzen 5 3600",
                MinRam: "16 GB", MinGpu: "NVIDIA GTX 1070 8GB / AMD RX 5600 XT",
                MinStorage: "60 GB SSD",
                RecOs: "Windows 11 64-bit", RecCpu: "Intel Core i7-13700K / AMD Ryzen 7 7800X3D",
                RecRam: "32 GB", RecGpu: "NVIDIA RTX 4070 / AMD RX 7800 XT",
                RecStorage: "60 GB NVMe SSD")),

        // ------------------------------------------------------------------
        // Indie mobile games (end AAA section)
        // ------------------------------------------------------------------

        new GameTitle(
            GameId: "struggle-run",
            Name: "StruggleRun",
            ShortDescription: "An endless runner starring the Struggle Zoo characters. Dash, dodge, and collect power-ups across colorful worlds!",
            FullDescription: "StruggleRun is a fast-paced infinite runner featuring the beloved Struggle Zoo mascots. Choose your favorite character and sprint through vibrant, ever-changing environments inspired by the Solvilor. Dodge obstacles, collect coins and power-ups, unlock new characters, and compete for the highest score on global leaderboards.\n\nFeatures:\n- 14 playable Struggle Zoo characters to unlock\n- Colorful themed worlds that get progressively harder\n- Daily challenges and weekly tournaments\n- Power-ups: shields, magnets, speed boosts, double coins\n- Global leaderboards and friend challenges\n- Offline play supported",
            Developer: "Solvilor Studios",
            Publisher: "Solvilor Studios",
            HeaderImageUrl: null, LogoImageUrl: null, TrailerUrl: null,
            Genres: ["Runner", "Casual", "Arcade"],
            Tags: ["Singleplayer", "Mobile", "Endless Runner", "Family Friendly"],
            PlatformLinks:
            [
                new GamePlatformLink(GamePlatform.Android, "https://play.google.com/store/apps/details?id=com.solvilor.strugglerun", "Free", true),
                new GamePlatformLink(GamePlatform.iOS, "https://apps.apple.com/app/strugglerun/id0000000001", "Free", true),
            ],
            ReleaseInfo: new GameReleaseInfo("1.0.0", new DateTimeOffset(2026, 2, 14, 0, 0, 0, TimeSpan.Zero))),

        new GameTitle(
            GameId: "struggle-to-match",
            Name: "Struggle to Match",
            ShortDescription: "A match-3 puzzle game with the Struggle Zoo cast. Solve puzzles, unlock stories, and help the characters overcome their struggles.",
            FullDescription: "Struggle to Match is a charming match-3 puzzle game starring the Struggle Zoo characters. Each chapter follows a different character's journey as they work through their personal struggles with your help. Match gems to clear boards, trigger combos, and unlock heartwarming story moments that promote mental health awareness.\n\nFeatures:\n- 500+ handcrafted puzzle levels across 14 character chapters\n- Story-driven gameplay with the Struggle Zoo cast\n- Special power gems and character abilities\n- Daily puzzle challenges with rewards\n- Mental health tips and positive affirmations between levels\n- No energy system -- play as much as you want",
            Developer: "Solvilor Studios",
            Publisher: "Solvilor Studios",
            HeaderImageUrl: null, LogoImageUrl: null, TrailerUrl: null,
            Genres: ["Puzzle", "Match-3", "Casual"],
            Tags: ["Singleplayer", "Mobile", "Story-Rich", "Mental Health", "Family Friendly"],
            PlatformLinks:
            [
                new GamePlatformLink(GamePlatform.Android, "https://play.google.com/store/apps/details?id=com.solvilor.struggletomatch", "Free", true),
                new GamePlatformLink(GamePlatform.iOS, "https://apps.apple.com/app/struggle-to-match/id0000000002", "Free", true),
            ],
            ReleaseInfo: new GameReleaseInfo("1.2.0", new DateTimeOffset(2025, 11, 1, 0, 0, 0, TimeSpan.Zero))),

        new GameTitle(
            GameId: "plushie-warfare",
            Name: "Plushie Warfare",
            ShortDescription: "A third-person shooter where plushie versions of the Struggle Zoo characters battle it out in chaotic arenas!",
            FullDescription: "Plushie Warfare is a fast, fun third-person shooter set in a world where the Struggle Zoo characters have come to life as plushies -- and they're ready to rumble! Pick your plushie, grab your foam blaster, and dive into colorful arenas for frantic multiplayer battles. Light-hearted, family-friendly combat with a surprising amount of tactical depth.\n\nFeatures:\n- 14 unique plushie characters with distinct abilities\n- Multiple game modes: Team Deathmatch, Capture the Fluff, King of the Pillow Fort\n- 10+ vibrant arena maps\n- Customizable loadouts with foam weapons and gadgets\n- Cross-platform multiplayer\n- Seasonal battle passes with cosmetic rewards\n- Family-friendly -- no realistic violence",
            Developer: "Solvilor Studios",
            Publisher: "Solvilor Studios",
            HeaderImageUrl: null, LogoImageUrl: null, TrailerUrl: null,
            Genres: ["Shooter", "Third-Person", "Action"],
            Tags: ["Multiplayer", "PvP", "Family Friendly", "Cross-Platform", "Arena"],
            PlatformLinks:
            [
                new GamePlatformLink(GamePlatform.Steam, "https://store.steampowered.com/app/plushiewarfare", null, false),
                new GamePlatformLink(GamePlatform.Web, "https://studio-games.example/store/plushie-warfare", null, false),
                new GamePlatformLink(GamePlatform.Android, "https://play.google.com/store/apps/details?id=com.solvilor.plushiewarfare", "Free", true),
                new GamePlatformLink(GamePlatform.iOS, "https://apps.apple.com/app/plushie-warfare/id0000000003", "Free", true),
            ],
            ReleaseInfo: new GameReleaseInfo("0.8.0-beta", new DateTimeOffset(2026, 2, 28, 0, 0, 0, TimeSpan.Zero), IsEarlyAccess: true),
            SystemRequirements: new GameSystemRequirements(
                MinOs: "Windows 10 64-bit", MinCpu: "Intel Core i3-8100 / AMD Ryzen 3 2200G",
                MinRam: "8 GB", MinGpu: "NVIDIA GTX 1050 Ti / AMD RX 560",
                MinStorage: "15 GB",
                RecOs: "Windows 11 64-bit", RecCpu: "Intel Core i5-10400 / AMD Ryzen 5 3600",
                RecRam: "16 GB", RecGpu: "NVIDIA GTX 1660 / AMD RX 5600 XT",
                RecStorage: "15 GB SSD")),
    ];

    // ----------------------------------------------------------------
    // Hardcoded fallback patch manifests
    // ----------------------------------------------------------------

    private static readonly Dictionary<string, PatchManifest> FallbackPatchManifests = new()
    {
        ["project-caldenex"] = new PatchManifest(
            "project-caldenex",
            "0.2.1-alpha",
            1_572_864_000L, // 1.5 GB
            "https://patches.studio-games.example/project-caldenex/0.2.1-alpha.patch",
            "sha256:a3f2b8c9d1e4f5a6b7c8d9e0f1a2b3c4d5e6f7a8b9c0d1e2f3a4b5c6d7e8f9a0",
            [
                new PatchNote("0.2.1-alpha", "Alpha Hotfix -- Stability & Co-op Fixes",
                    "Addresses co-op session stability and early-game balance.",
                    ["Fixed crash when joining a co-op session mid-cutscene",
                     "Balanced early-game enemy scaling for 2-player squads",
                     "Improved network prediction for squad movement",
                     "Fixed inventory sync issues between co-op players",
                     "Added missing sound effects for crafting stations",
                     "Fixed UI overlap in the squad loadout screen at 1080p"],
                    new DateTimeOffset(2026, 3, 1, 18, 0, 0, TimeSpan.Zero)),
                new PatchNote("0.2.0-alpha", "Alpha Update 2 -- The Frontier Expands",
                    "New story chapter, additional biome, and expanded crafting.",
                    ["Added Chapter 3: The Shattered Frontier story arc",
                     "New biome: Crystal Caverns with unique resources",
                     "8 new crafting recipes including Crystal weapons",
                     "Guild headquarters customization system",
                     "Improved matchmaking for co-op sessions",
                     "Player housing exterior selection"],
                    new DateTimeOffset(2026, 2, 15, 0, 0, 0, TimeSpan.Zero)),
            ],
            new DateTimeOffset(2026, 3, 1, 18, 0, 0, TimeSpan.Zero)),
        ["project-caldenex-online"] = new PatchManifest(
            "project-caldenex-online",
            "0.1.1-alpha",
            2_147_483_648L, // 2 GB
            "https://patches.studio-games.example/caldenex-online/0.1.1-alpha.patch",
            "sha256:b4f3c9d0e1f5a6b7c8d9e0f1a2b3c4d5e6f7a8b9c0d1e2f3a4b5c6d7e8f9a1",
            [
                new PatchNote("0.1.1-alpha", "Server Stability Hotfix",
                    "Critical fixes for server stability and matchmaking.",
                    ["Fixed server crash during large-scale faction battles",
                     "Reduced matchmaking queue times by 40%",
                     "Balanced iron ore spawn rates in Northern Highlands",
                     "Fixed marketplace UI overlap at 1080p",
                     "Improved network prediction for player movement"],
                    new DateTimeOffset(2026, 3, 5, 18, 0, 0, TimeSpan.Zero)),
            ],
            new DateTimeOffset(2026, 3, 5, 18, 0, 0, TimeSpan.Zero)),
        ["plushie-warfare"] = new PatchManifest(
            "plushie-warfare",
            "0.8.1-beta",
            524_288_000L, // 500 MB
            "https://patches.studio-games.example/plushie-warfare/0.8.1-beta.patch",
            "sha256:c5f4d0e1f6a7b8c9d0e1f2a3b4c5d6e7f8a9b0c1d2e3f4a5b6c7d8e9f0a1b2",
            [
                new PatchNote("0.8.1-beta", "New Map & Balance Pass",
                    "New arena map plus weapon balance adjustments.",
                    ["New map: Pillow Fortress",
                     "Balanced foam blaster damage across all variants",
                     "Added new gadget: Bouncy Shield",
                     "Fixed respawn timer bug in King of the Pillow Fort",
                     "Improved cross-platform matchmaking latency"],
                    new DateTimeOffset(2026, 3, 4, 12, 0, 0, TimeSpan.Zero)),
            ],
            new DateTimeOffset(2026, 3, 4, 12, 0, 0, TimeSpan.Zero)),
    };
}
