using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    // Token: 0x02000027 RID: 39
    // (Invoke) Token: 0x060000B1 RID: 177
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
