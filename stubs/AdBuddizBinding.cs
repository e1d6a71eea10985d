// Stand-in for the AdBuddiz ad SDK: no ad is fetched; showing one prints that it was shown.
using System;

public static class AdBuddizBinding
{
	public enum ABLogLevel
	{
		Info
	}

	public static void SetLogLevel (ABLogLevel level)
	{
	}

	public static void SetAndroidPublisherKey (string key)
	{
	}

	public static void CacheAds ()
	{
	}

	public static void ShowAd ()
	{
		Console.WriteLine ("ad shown");
	}
}
