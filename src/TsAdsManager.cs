using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;

/// <summary>
/// Shows the game's ads and opens its store page. The interstitial is prepared in the second
/// level and shown at the end of the first, so it shows only once a level 2 has loaded it.
/// </summary>
public class TsAdsManager {
	// Google's published test interstitial unit and a placeholder store page: no real ids.
	public static string admobInterstitialId = "ca-app-pub-3940256099942544/1033173712";
	public static string storeUrl = "market://details?id=com.example.cake";

	static InterstitialAd interstitial;

	public static void InitializeAdmobInterstitial()
	{
		interstitial = new InterstitialAd(admobInterstitialId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public static void ShowAdmobInterstitial()
	{
		if(interstitial!=null && interstitial.IsLoaded())
			interstitial.Show();
	}

	public static void ShowUnityAd()
	{
		Advertisement.Show();
	}

	public static void ShowChartboost()
	{
		Chartboost.showInterstitial(CBLocation.Default);
	}

	public static void RateUs()
	{
		Application.OpenURL(storeUrl);
	}
}
