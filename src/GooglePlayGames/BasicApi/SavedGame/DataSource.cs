namespace GooglePlayGames.BasicApi.SavedGame
{
    // Token: 0x02000026 RID: 38
    public enum DataSource
    {
        // Token: 0x04000192 RID: 402
        ReadCacheOrNetwork,
        // Token: 0x04000193 RID: 403
        ReadNetworkOnly
    }
}
