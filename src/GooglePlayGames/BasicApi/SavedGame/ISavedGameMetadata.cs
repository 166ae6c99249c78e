using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
    // Token: 0x0200001C RID: 28
    public interface ISavedGameMetadata
    {
        // Token: 0x17000085 RID: 133
        // (get) Token: 0x06000050 RID: 80
        bool IsOpen { get; }

        // Token: 0x17000086 RID: 134
        // (get) Token: 0x06000051 RID: 81
        string Filename { get; }

        // Token: 0x17000087 RID: 135
        // (get) Token: 0x06000052 RID: 82
        string Description { get; }

        // Token: 0x17000088 RID: 136
        // (get) Token: 0x06000053 RID: 83
        string CoverImageURL { get; }

        // Token: 0x17000089 RID: 137
        // (get) Token: 0x06000054 RID: 84
        TimeSpan TotalTimePlayed { get; }

        // Token: 0x1700008A RID: 138
        // (get) Token: 0x06000055 RID: 85
        DateTime LastModifiedTimestamp { get; }
    }
}
