namespace FenneVik.Shared.Constants;

/// <summary>
/// Supported game identifiers. Used across inventory, properties, and game-server services.
/// </summary>
public enum GameId
{
    /// <summary>Default / unspecified game.</summary>
    ProjectCaldenex = 0,

    /// <summary>Struggle Run (3rd-person platformer).</summary>
    StruggleRun = 1,

    /// <summary>Struggle to Match (match-3 puzzle).</summary>
    StruggleToMatch = 2,
}
