// Stand-in for the Google Mobile Ads plugin and its demo script, not the plugin itself: no ad
// network is reached. It records what the game asks for, so that the interstitial rule can be seen.
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}

public static class GoogleMobileAdsDemoScript
{
	static bool loaded;

	/// <summary>What the game asked of Google Mobile Ads, in order.</summary>
	public static readonly List<string> asked = new List<string>();

	/// <summary>Loads one interstitial, ready to be shown.</summary>
	public static void RequestInterstitial()
	{
		asked.Add("google interstitial requested");
		loaded = true;
	}

	/// <summary>Shows the loaded interstitial, once; without one loaded it does nothing.</summary>
	public static void ShowInterstitial()
	{
		if (!loaded) return;
		asked.Add("google interstitial shown");
		loaded = false;
	}
}
