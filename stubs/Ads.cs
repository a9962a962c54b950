// Stand-in for the Heyzap and AdMob ad SDKs: no network; it logs what a real SDK would show.
using System.Collections.Generic;
using UnityEngine;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;
	internal static bool started;

	public static void start(string publisherId, int flags)
	{
		started = true;
		Engine.Write("Heyzap started");
	}
}

public static class HZInterstitialAd
{
	internal static HashSet<string> ready = new HashSet<string>();

	public static void fetch(string tag)
	{
		if (HeyzapAds.started)
			ready.Add(tag);
	}

	public static bool isAvailable(string tag) { return ready.Contains(tag); }

	/// <summary>The tag stays ready, as the SDK fetches the next ad on its own.</summary>
	public static void show(string tag) { Engine.Write("Ad shown: " + tag); }
}

public static class AdmobAdds
{
	public static void Load_Interstitial() { Engine.Write("AdMob interstitial requested"); }
}
