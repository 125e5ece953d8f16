using FenneVik.Shared.DTOs.Launcher;

namespace FenneVik.Contracts.Services;

public interface IGameCatalogService
{
    /// <summary>
    /// Games are keyed by string ids, unlike shop products, which use Guid.
    /// </summary>
    Task<List<GameTitle>> GetGamesAsync();
    /// <summary>
    /// Both lookups may return null, so callers must handle absence.
    /// </summary>
    Task<GameTitle?> GetGameByIdAsync(string gameId);
    Task<PatchManifest?> GetPatchManifestAsync(string gameId);
    Task RefreshCatalogAsync();
    Task<GameDownloadUrlResponse> GetDownloadUrlAsync(string gameId);

    /// <summary>
    /// Returns the set of game IDs owned by the current user.
    /// </summary>
    Task<HashSet<string>> GetOwnedGameIdsAsync();

    /// <returns>True if the current user owns the specified game.</returns>
    Task<bool> OwnsGameAsync(string gameId);
}
