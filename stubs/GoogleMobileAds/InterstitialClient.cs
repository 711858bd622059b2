// Stand-in for the Google Mobile Ads ad network: an interstitial client that makes an ad ready
// when asked to load and counts the ads it shows. No ad network is reached.
namespace GoogleMobileAds.Common
{
	/// <summary>
	/// An interstitial for one ad unit; Shown counts the ads shown by every client.
	/// </summary>
	public class InterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		public static int Shown;
		string adUnitId;
		bool loaded;

		public void CreateInterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(GoogleMobileAds.Api.AdRequest request)
		{
			loaded = adUnitId != null;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void ShowInterstitial()
		{
			if (loaded)
				Shown++;
			loaded = false;
		}

		public void DestroyInterstitial()
		{
			adUnitId = null;
			loaded = false;
		}
	}
}
