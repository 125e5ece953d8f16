/*
 * Blazor page at /library that, on initialization, loads the game catalog, the locally installed
 * games and one update status per install, then lets the user narrow the list by install state and
 * open a game's detail route. The filter string drives the computed game list, and helper lookups
 * fetch install and update data by game id for each card.
 */
using FenneVik.Contracts.Auth;
using FenneVik.Contracts.Services;
using FenneVik.Launcher.Components.Layout;
using FenneVik.Shared.DTOs.Launcher;
using Microsoft.AspNetCore.Components;

namespace FenneVik.Launcher.Components.Pages;

[Layout(typeof(LauncherLayout))]
[Route("/library")]
public partial class LauncherLibrary : ComponentBase
{
    [Inject] private NavigationManager Navigation { get; set; } = default!;
    [Inject] private IAuthStateProvider AuthState { get; set; } = default!;
    [Inject] private IPatchService PatchService { get; set; } = default!;
    [Inject] private IGameCatalogService GameCatalog { get; set; } = default!;

    private List<GameTitle> _games = [];
    private List<LocalGameInstall> _installs = [];
    private Dictionary<string, PatchProgress> _updateStatuses = [];
    private string _filter = "all";
    private bool _isLoading = true;

    /// <summary>
    /// Recomputed on every read; any filter other than "installed" or "not_installed", such as
    /// "all", returns the full list.
    /// </summary>
    private List<GameTitle> FilteredGames => _filter switch
    {
        "installed" => _games.Where(g => _installs.Any(i => i.GameId == g.GameId)).ToList(),
        "not_installed" => _games.Where(g => !_installs.Any(i => i.GameId == g.GameId)).ToList(),
        _ => _games
    };

    protected override async Task OnInitializedAsync()
    {
        // Any failure clears only the game list; installs and statuses loaded before it stay, and
        // the finally block ends loading either way.
        try
        {
            _games = await GameCatalog.GetGamesAsync();
            _installs = await PatchService.GetInstalledGamesAsync();
            foreach (var install in _installs)
            {
                // Checks run one after another in install order; a repeated game id overwrites the
                // earlier status.
                _updateStatuses[install.GameId] = await PatchService.CheckForUpdateAsync(install.GameId);
            }
        }
        catch { _games = []; }
        finally { _isLoading = false; }
    }

    private void SetFilter(string filter) => _filter = filter;

    private void NavigateToGame(string gameId)
    {
        Navigation.NavigateTo($"/library/{gameId}");
    }

    /// <summary>
    /// Null means the game is not installed; with duplicate ids the first match wins.
    /// </summary>
    private LocalGameInstall? GetInstallInfo(string gameId) =>
        _installs.FirstOrDefault(i => i.GameId == gameId);

    private PatchProgress? GetUpdateInfo(string gameId) =>
        _updateStatuses.TryGetValue(gameId, out var progress) ? progress : null;

    /// <summary>
    /// Unlisted platforms fall back to a question-mark icon.
    /// </summary>
    private static string GetPlatformIcon(Shared.Enums.GamePlatform platform) => platform switch
    {
        Shared.Enums.GamePlatform.Windows => "bi-windows",
        Shared.Enums.GamePlatform.Android => "bi-android2",
        Shared.Enums.GamePlatform.iOS => "bi-apple",
        Shared.Enums.GamePlatform.Steam => "bi-steam",
        Shared.Enums.GamePlatform.Web => "bi-globe",
        Shared.Enums.GamePlatform.EpicGames => "bi-joystick",
        _ => "bi-question-circle"
    };

    private static string GetCardBackgroundStyle(string? headerImageUrl)
    {
        // Without an image the card gets no inline style and keeps its default background.
        if (string.IsNullOrEmpty(headerImageUrl))
        {
            return string.Empty;
        }

        return $"background: url('{headerImageUrl}') center/cover no-repeat;";
    }
}
