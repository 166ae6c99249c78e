/*
 * Takes the metadata the caller picks to settle a saved-game conflict.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    public interface IConflictResolver
    {
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }
}
