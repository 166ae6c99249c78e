// Token: 0x020001F8 RID: 504
public enum WaterQuality
{
    // Token: 0x04001512 RID: 5394
    High = 2,
    // Token: 0x04001513 RID: 5395
    Medium = 1,
    // Token: 0x04001514 RID: 5396
    Low = 0
}
