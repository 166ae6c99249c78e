// Stand-in for the Google Mobile Ads SDK (not the SDK): the types that src's SDK files name. No ads are
// served here: the clients show nothing.
namespace GoogleMobileAds.Api
{
	public class AdSize { }
	public class AdRequest { }
}

namespace GoogleMobileAds.Common
{
	internal interface IAdListener { }
	internal interface IGoogleMobileAdsInterstitialClient { }
}

namespace GoogleMobileAds.Android
{
	using GoogleMobileAds.Api;
	using GoogleMobileAds.Common;

	internal class AndroidBannerClient : IGoogleMobileAdsBannerClient
	{
		public AndroidBannerClient(IAdListener listener) { }
		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) { }
		public void LoadAd(AdRequest request) { }
		public void ShowBannerView() { }
		public void HideBannerView() { }
		public void DestroyBannerView() { }
	}

	internal class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		public AndroidInterstitialClient(IAdListener listener) { }
	}
}
