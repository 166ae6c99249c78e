namespace GooglePlayGames.BasicApi.SavedGame
{
    // Token: 0x02000018 RID: 24
    public enum ConflictResolutionStrategy
    {
        // Token: 0x04000143 RID: 323
        UseLongestPlaytime,
        // Token: 0x04000144 RID: 324
        UseOriginal,
        // Token: 0x04000145 RID: 325
        UseUnmerged
    }
}
