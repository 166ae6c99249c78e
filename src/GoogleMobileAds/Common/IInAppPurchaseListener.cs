using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Token: 0x0200001F RID: 31
    internal interface IInAppPurchaseListener
    {
        // Token: 0x06000064 RID: 100
        void FireOnInAppPurchaseFinished(global::GoogleMobileAds.Api.IInAppPurchaseResult result);

        // Token: 0x06000065 RID: 101
        bool FireIsValidPurchase(string sku);
    }
}
