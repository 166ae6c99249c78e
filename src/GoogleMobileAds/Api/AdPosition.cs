namespace GoogleMobileAds.Api
{
    // Token: 0x02000029 RID: 41
    public enum AdPosition
    {
        // Token: 0x040001A5 RID: 421
        Top,
        // Token: 0x040001A6 RID: 422
        Bottom,
        // Token: 0x040001A7 RID: 423
        TopLeft,
        // Token: 0x040001A8 RID: 424
        TopRight,
        // Token: 0x040001A9 RID: 425
        BottomLeft,
        // Token: 0x040001AA RID: 426
        BottomRight
    }
}
