namespace ChartboostSDK
{
    // Token: 0x02000004 RID: 4
    public enum CBStatusBarBehavior
    {
        // Token: 0x0400002E RID: 46
        Ignore,
        // Token: 0x0400002F RID: 47
        RespectButtons,
        // Token: 0x04000030 RID: 48
        Respect
    }
}
