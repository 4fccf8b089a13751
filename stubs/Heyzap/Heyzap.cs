// Stand-in for the Heyzap ads plugin, not Heyzap itself: no ad network is reached. It records what
// the game asks for, so that the pause's interstitial can be seen.
using System.Collections.Generic;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 1;

	/// <summary>What the game asked of Heyzap, in order.</summary>
	public static readonly List<string> asked = new List<string>();

	public static void start(string publisherId, int flags)
	{
		asked.Add("heyzap start " + publisherId);
	}
}

public static class HZInterstitialAd
{
	public static void show(string tag)
	{
		HeyzapAds.asked.Add("heyzap interstitial \"" + tag + "\"");
	}
}
