/*
 * Callback type given a resolver plus both conflicting saved games' metadata and data.
 */
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames.BasicApi.SavedGame
{
    public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData, ISavedGameMetadata unmerged, byte[] unmergedData);
}
