using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Token: 0x02000003 RID: 3
    internal interface IGoogleMobileAdsBannerClient
    {
        // Token: 0x06000002 RID: 2
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Token: 0x06000003 RID: 3
        void LoadAd(global::GoogleMobileAds.Api.AdRequest request);

        // Token: 0x06000004 RID: 4
        void ShowBannerView();

        // Token: 0x06000005 RID: 5
        void HideBannerView();

        // Token: 0x06000006 RID: 6
        void DestroyBannerView();
    }
}
