// Stand-in for the AdMob interstitial ad plugin: no ad network is reached. Showing an interstitial
// writes a line to the log and raises OnAdOpened.
using UnityEngine;

public class AdmobVNTIS_Interstitial
{
	static readonly AdmobVNTIS_Interstitial instance = new AdmobVNTIS_Interstitial();

	public event System.Action OnAdOpened;

	public static AdmobVNTIS_Interstitial _get()
	{
		return instance;
	}

	public static void _showInterstitialImmediately()
	{
		Debug.Log("AdMob: interstitial shown");
		if (instance.OnAdOpened != null) instance.OnAdOpened();
	}
}
