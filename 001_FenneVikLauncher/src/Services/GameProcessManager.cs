/*
 * Launches game executables and keeps one entry per game id in a shared dictionary, which a
 * 5-second poll loop, started by the constructor, checks for exited processes. Each session end,
 * whether found by the poll or forced by ForceStopAsync, disposes the process and adds its whole
 * seconds to a per-game total in SecureStorage. It then raises the running-changed event and the
 * playtime event. Dispose stops the poll loop.
 */
using System.Diagnostics;
using Microsoft.Extensions.Logging;

namespace FenneVik.Launcher.Services;

/// <summary>
/// Tracks the running game process, detects when it exits,
/// and records elapsed play time to SecureStorage.
/// </summary>
public class GameProcessManager : IDisposable
{
    private readonly ILogger<GameProcessManager> _logger;
    /// <summary>
    /// An entry exists from a successful launch until its session is recorded, and while it exists
    /// LaunchAsync refuses a second launch of that id.
    /// </summary>
    private readonly Dictionary<string, GameProcessInfo> _runningGames = [];
    private PeriodicTimer? _pollTimer;
    private CancellationTokenSource? _pollCts;

    public event Action<string, bool>? OnGameRunningChanged;
    public event Action<string, TimeSpan>? OnPlaytimeUpdated;

    public GameProcessManager(ILogger<GameProcessManager> logger)
    {
        _logger = logger;
        // Polling begins here, so no separate start call is needed.
        StartPolling();
    }

    /// <summary>
    /// Launches the game process.
    /// </summary>
    public async Task<bool> LaunchAsync(string gameId, string executablePath, string? launchArgs = null)
    {
        // This checks tracking, not HasExited, so a game that has just exited still blocks
        // relaunch until the next poll removes it.
        if (_runningGames.ContainsKey(gameId))
        {
            return false; // Already running
        }

        try
        {
            var psi = new ProcessStartInfo
            {
                FileName = executablePath,
                Arguments = launchArgs ?? "",
                UseShellExecute = true
            };

            var process = Process.Start(psi);
            // With no process to track, nothing is stored and no event fires.
            if (process is null) return false;

            _runningGames[gameId] = new GameProcessInfo(gameId, process, DateTimeOffset.UtcNow);

            OnGameRunningChanged?.Invoke(gameId, true);
            _logger.LogInformation("Launched game {GameId} (PID: {Pid})", gameId, process.Id);
            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to launch game {GameId}", gameId);
            return false;
        }
    }

    /// <summary>
    /// Checks if a game is currently running.
    /// </summary>
    public bool IsRunning(string gameId)
    {
        return _runningGames.ContainsKey(gameId) && !_runningGames[gameId].Process.HasExited;
    }

    /// <summary>
    /// Gets the elapsed play time for the current running session.
    /// </summary>
    public TimeSpan GetCurrentSessionDuration(string gameId)
    {
        if (_runningGames.TryGetValue(gameId, out var info) && !info.Process.HasExited)
        {
            return DateTimeOffset.UtcNow - info.StartedAt;
        }
        return TimeSpan.Zero;
    }

    /// <summary>
    /// Gets the accumulated total play time from SecureStorage.
    /// </summary>
    public async Task<TimeSpan> GetTotalPlaytimeAsync(string gameId)
    {
        var raw = await SecureStorage.GetAsync($"playtime_{gameId}");
        // A missing or unparsable stored value yields zero.
        if (long.TryParse(raw, out var seconds))
        {
            return TimeSpan.FromSeconds(seconds);
        }
        return TimeSpan.Zero;
    }

    /// <summary>
    /// Force-stops the running game process.
    /// </summary>
    public async Task ForceStopAsync(string gameId)
    {
        // Removing before killing means the poll loop can no longer find this entry and record the
        // same session a second time.
        if (_runningGames.Remove(gameId, out var info))
        {
            try
            {
                // Any failure to kill, such as the process having already exited, is ignored and
                // the session is still recorded.
                info.Process.Kill(entireProcessTree: true);
            }
            catch { }

            await RecordSessionEnd(gameId, info);
        }
    }

    private void StartPolling()
    {
        _pollCts = new CancellationTokenSource();
        _pollTimer = new PeriodicTimer(TimeSpan.FromSeconds(5));
        _ = PollLoopAsync(_pollCts.Token);
    }

    private async Task PollLoopAsync(CancellationToken ct)
    {
        try
        {
            while (await _pollTimer!.WaitForNextTickAsync(ct))
            {
                // Exited ids are collected first because removing from the dictionary while
                // enumerating it throws.
                var exited = new List<string>();
                foreach (var (gameId, info) in _runningGames)
                {
                    if (info.Process.HasExited)
                    {
                        exited.Add(gameId);
                    }
                }

                foreach (var gameId in exited)
                {
                    // Remove can fail if ForceStopAsync took the entry meanwhile, which skips
                    // double recording.
                    if (_runningGames.Remove(gameId, out var info))
                    {
                        await RecordSessionEnd(gameId, info);
                    }
                }
            }
        }
        catch (OperationCanceledException) { }
    }

    private async Task RecordSessionEnd(string gameId, GameProcessInfo info)
    {
        // Duration is measured now, so an exit found by polling can count up to about five seconds
        // past the real exit.
        var session = DateTimeOffset.UtcNow - info.StartedAt;
        info.Process.Dispose();
        _logger.LogInformation("Game {GameId} exited after {Duration}", gameId, session);

        // Read existing playtime and add this session
        var existing = await SecureStorage.GetAsync($"playtime_{gameId}");
        long totalSeconds = long.TryParse(existing, out var prev) ? prev : 0;
        // The cast truncates, so a 90.7-second session adds 90, and a stored 3600 becomes 3690.
        totalSeconds += (long)session.TotalSeconds;

        await SecureStorage.SetAsync($"playtime_{gameId}", totalSeconds.ToString());

        OnGameRunningChanged?.Invoke(gameId, false);
        OnPlaytimeUpdated?.Invoke(gameId, TimeSpan.FromSeconds(totalSeconds));
    }

    public void Dispose()
    {
        // Cancelling makes WaitForNextTickAsync throw OperationCanceledException, which the loop
        // catches to end quietly.
        _pollCts?.Cancel();
        _pollTimer?.Dispose();
    }
}

/// <summary>
/// Tracks a running game process and its launch time.
/// </summary>
public record GameProcessInfo(string GameId, Process Process, DateTimeOffset StartedAt);
