using GoogleMobileAds.Android;
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
    /// <summary>
    /// Always returns Android clients, with no platform check.
    /// </summary>
    internal class GoogleMobileAdsClientFactory
    {
        /// <summary>
        /// Returns a banner client for the current platform.
        /// </summary>
        /// <param name="listener">This is the object that will listen to events that are fired by
        /// banner objects.</param>
        /// <returns>An IGoogleMobileAdsBannerClient.</returns>
        ///
        internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener)
        {

                return new AndroidBannerClient(listener);
        }
     


        internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(IAdListener listener)
        {

                return new AndroidInterstitialClient(listener);


        }
    }
}
