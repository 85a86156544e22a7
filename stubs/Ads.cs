// Stand-in for the game's ad wrappers Ads and UnityAds: each call prints "[ads] call", shows nothing and grants no reward.
using System;

public class Ads
{
	public static Ads ads = new Ads();

	public static bool bFirst = true;

	public static bool LoadingAdsShowed;

	public static bool HasPlayedGame;

	public void showAllAds()
	{
		Console.WriteLine("[ads] showAllAds");
	}

	public void showAdMobInterstitialOnly()
	{
		Console.WriteLine("[ads] showAdMobInterstitialOnly");
	}

	public void displayAdmob()
	{
		Console.WriteLine("[ads] displayAdmob");
	}

	/// <summary>No Chartboost ad is ever shown here.</summary>
	public bool showChartboostOnly()
	{
		Console.WriteLine("[ads] showChartboostOnly");
		return false;
	}
}

public class UnityAds
{
	public static UnityAds unityads = new UnityAds();

	public void ShowAds()
	{
		Console.WriteLine("[ads] ShowAds");
	}

	public void ShowRewordAds()
	{
		Console.WriteLine("[ads] ShowRewordAds");
	}
}
