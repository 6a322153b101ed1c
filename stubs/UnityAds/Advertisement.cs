// Stand-in for Unity Ads: no video is served and no network is used; a video that the game asks
// for is reported as a line on standard output.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show()
		{
			Console.WriteLine("ad: Unity Ads video");
		}
	}
}
