using System;

namespace GooglePlayGames
{
    // Token: 0x0200003D RID: 61
    // (Invoke) Token: 0x0600021D RID: 541
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
