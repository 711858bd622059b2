using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Requests an interstitial through the Google Mobile Ads client and shows it once it has loaded.
/// </summary>
public class AdmobAdds : MonoBehaviour {

	public static void Load_Interstitial()
	{
		IGoogleMobileAdsInterstitialClient interstitial = new InterstitialClient();
		interstitial.CreateInterstitialAd("INTERSTITIAL_AD_UNIT_ID");
		interstitial.LoadAd(new AdRequest());
		if(interstitial.IsLoaded())
		{
			interstitial.ShowInterstitial();
		}
	}
}
