/*
 * Internal listener methods that raise the purchase-finished event and the SKU validity check.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IInAppPurchaseListener
    {
        void FireOnInAppPurchaseFinished(global::GoogleMobileAds.Api.IInAppPurchaseResult result);

        bool FireIsValidPurchase(string sku);
    }
}
