// Stand-in for the Chartboost SDK: no ad network here, so there are never more apps to show.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		public static bool hasMoreApps(CBLocation location)
		{
			return false;
		}

		public static void showMoreApps(CBLocation location)
		{
			Console.WriteLine("[ads] Chartboost.showMoreApps");
		}
	}
}
