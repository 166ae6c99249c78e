namespace GoogleMobileAds.Api
{
    // Token: 0x0200007A RID: 122
    public interface IInAppPurchaseResult
    {
        // Token: 0x060004AE RID: 1198
        void FinishPurchase();

        // Token: 0x17000159 RID: 345
        // (get) Token: 0x060004AF RID: 1199
        string ProductId { get; }
    }
}
