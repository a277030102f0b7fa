// Stand-in for the ConsoliAds ad service: asking for an interstitial prints one line; no ad is
// fetched or shown.
using System;

public class ConsoliAds
{
	public static readonly ConsoliAds Instance = new ConsoliAds();

	public void ShowInterstitial(int sceneIndex)
	{
		Console.WriteLine("Ad: interstitial asked for scene index " + sceneIndex);
	}
}
