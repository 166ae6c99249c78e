namespace GoogleMobileAds.Api
{
    // Token: 0x0200007A RID: 122
    public interface IInAppPurchaseHandler
    {
        // Token: 0x060004AA RID: 1194
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        // Token: 0x060004AB RID: 1195
        bool IsValidPurchase(string sku);

        // Token: 0x17000158 RID: 344
        // (get) Token: 0x060004AC RID: 1196
        string AndroidPublicKey { get; }
    }
}
