// Stand-in for Google Mobile Ads: no ad is served and no network is used. It holds the types that
// src/GoogleMobileAds/Common names and the interstitial that TsAdsManager shows, which reports
// what it is asked to show as a line on standard output.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	// An interstitial shows once; another needs a new load.
	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			loaded = false;
			Console.WriteLine("ad: Google Mobile Ads interstitial " + adUnitId);
		}
	}
}
