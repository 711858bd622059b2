// Stand-in for the StartApp ad SDK: loadAd makes one ad ready and showAd shows it, counted. No ad
// network is reached.
namespace StartApp
{
	/// <summary>
	/// One ad at a time; Shown counts the ads shown.
	/// </summary>
	public static class StartAppWrapper
	{
		public static int Shown;
		static bool ready;

		public static void loadAd()
		{
			ready = true;
		}

		public static void showAd()
		{
			if (ready)
				Shown++;
			ready = false;
		}
	}
}
