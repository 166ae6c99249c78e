namespace GooglePlayGames.BasicApi.Multiplayer
{
    // Token: 0x02000058 RID: 88
    // (Invoke) Token: 0x06000398 RID: 920
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
