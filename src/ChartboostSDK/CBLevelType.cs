namespace ChartboostSDK
{
    // Token: 0x0200001B RID: 27
    public enum CBLevelType
    {
        // Token: 0x04000154 RID: 340
        HIGHEST_LEVEL_REACHED = 1,
        // Token: 0x04000155 RID: 341
        CURRENT_AREA,
        // Token: 0x04000156 RID: 342
        CHARACTER_LEVEL,
        // Token: 0x04000157 RID: 343
        OTHER_SEQUENTIAL,
        // Token: 0x04000158 RID: 344
        OTHER_NONSEQUENTIAL
    }
}
