// Stand-in for Chartboost: no ad is served and no network is used; an interstitial that the game
// asks for is reported as a line on standard output.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class Chartboost
	{
		public static void showInterstitial(CBLocation location)
		{
			Console.WriteLine("ad: Chartboost interstitial at " + location);
		}
	}
}
