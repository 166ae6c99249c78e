namespace ChartboostSDK
{
    // Token: 0x02000023 RID: 35
    public enum CBClickError
    {
        // Token: 0x04000175 RID: 373
        UriInvalid,
        // Token: 0x04000176 RID: 374
        UriUnrecognized,
        // Token: 0x04000177 RID: 375
        AgeGateFailure,
        // Token: 0x04000178 RID: 376
        Internal
    }
}
