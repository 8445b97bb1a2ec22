// Stand-in for the AdColony video ad plugin: no ad network is reached. A configured zone always has
// a video, and showing one only writes a line to the log.
using UnityEngine;

public static class AdColony
{
	public delegate void AdAvailabilityChangeDelegate(bool available, string zoneId);

	public static AdAvailabilityChangeDelegate OnAdAvailabilityChange;
	static string[] zones = new string[0];

	public static void Configure(string appVersion, string appId, params string[] zoneIds)
	{
		zones = zoneIds;
	}

	public static bool IsVideoAvailable(string zoneId)
	{
		return System.Array.IndexOf(zones, zoneId) >= 0;
	}

	public static void ShowVideoAd(string zoneId)
	{
		Debug.Log("AdColony: video shown, zone " + zoneId);
	}
}
