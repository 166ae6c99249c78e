namespace GooglePlayGames.BasicApi.SavedGame
{
    // Token: 0x02000032 RID: 50
    public enum SavedGameRequestStatus
    {
        // Token: 0x040002B5 RID: 693
        Success = 1,
        // Token: 0x040002B6 RID: 694
        TimeoutError = -1,
        // Token: 0x040002B7 RID: 695
        InternalError = -2,
        // Token: 0x040002B8 RID: 696
        AuthenticationError = -3,
        // Token: 0x040002B9 RID: 697
        BadInputError = -4
    }
}
