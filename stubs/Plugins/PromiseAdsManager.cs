// Stand-in for the ads manager: no ad network is reached. It says which ad or page it would show;
// after RemoveAds it shows no more ads.
using System;

public class PromiseAdsManager
{
	public static PromiseAdsManager Instance = new PromiseAdsManager();
	bool adsRemoved;

	public void ShowAd(GameState state) =>
		Console.WriteLine(adsRemoved ? "Ads stand-in: ads removed, no " + state + " ad" : "Ads stand-in: would show the " + state + " ad");

	public void ShowMoreGamesNew() => Console.WriteLine("Ads stand-in: would show the more games page");

	public void RemoveAds()
	{
		adsRemoved = true;
		Console.WriteLine("Ads stand-in: ads removed");
	}
}
