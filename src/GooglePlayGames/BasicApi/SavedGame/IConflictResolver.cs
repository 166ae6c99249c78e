namespace GooglePlayGames.BasicApi.SavedGame
{
    // Token: 0x02000019 RID: 25
    public interface IConflictResolver
    {
        // Token: 0x06000047 RID: 71
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }
}
