// Stand-in for the Google Mobile Ads plug-in's request types, which the client interfaces in
// rainAction.cs take. They carry nothing: the ad network is not reached.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
