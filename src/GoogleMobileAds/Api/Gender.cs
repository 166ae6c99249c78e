namespace GoogleMobileAds.Api
{
    // Token: 0x02000038 RID: 56
    public enum Gender
    {
        // Token: 0x04000334 RID: 820
        Unknown,
        // Token: 0x04000335 RID: 821
        Male,
        // Token: 0x04000336 RID: 822
        Female
    }
}
