/*
 * Three ways to pick between conflicting saved games: longest playtime, original, or unmerged.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum ConflictResolutionStrategy
    {
        UseLongestPlaytime,
        UseOriginal,
        UseUnmerged
    }
}
