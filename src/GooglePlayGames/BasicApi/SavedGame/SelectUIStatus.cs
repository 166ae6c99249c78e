namespace GooglePlayGames.BasicApi.SavedGame
{
    // Token: 0x0200003F RID: 63
    public enum SelectUIStatus
    {
        // Token: 0x040003D1 RID: 977
        SavedGameSelected = 1,
        // Token: 0x040003D2 RID: 978
        UserClosedUI,
        // Token: 0x040003D3 RID: 979
        InternalError = -1,
        // Token: 0x040003D4 RID: 980
        TimeoutError = -2,
        // Token: 0x040003D5 RID: 981
        AuthenticationError = -3,
        // Token: 0x040003D6 RID: 982
        BadInputError = -4
    }
}
