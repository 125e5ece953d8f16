/*
 * Lists game platforms; values follow declaration order from zero.
 */
namespace FenneVik.Shared.Enums;

public enum GamePlatform
{
    Windows,
    Android,
    iOS,
    Steam,
    EpicGames,
    Web
}
