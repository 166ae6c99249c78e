using GooglePlayGames.BasicApi;

namespace GooglePlayGames.Native
{
    // Token: 0x02000049 RID: 73
    internal interface AppStateClient
    {
        // Token: 0x06000251 RID: 593
        void LoadState(int slot, OnStateLoadedListener listener);

        // Token: 0x06000252 RID: 594
        void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);
    }
}
