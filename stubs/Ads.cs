// Stand-ins for the ad networks (Unity Ads, AdMob, Chartboost): no ad is ready unless set.
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool ready;
		/// <summary>
		/// Readiness is only this settable flag, unlike Unity Ads, where the ad service sets it.
		/// </summary>
		public static bool IsReady() => ready;
		public static void Show() => Debug.Log("Unity Ads shows an ad");
	}
}

public class AdmobAds : MonoBehaviour
{
	public bool interstitialLoaded;
	public bool IsInterstitialAvailable() => interstitialLoaded;
	public void ShowInterstitial() => Debug.Log("AdMob shows an interstitial");
	public void ShowBanner() => Debug.Log("AdMob shows a banner");
}

namespace ChartboostSDK
{
	public record CBLocation(string name)
	{
		public static CBLocation locationFromName(string name) => new CBLocation(name);
	}

	public static class Chartboost
	{
		public static void showInterstitial(CBLocation location) => Debug.Log("Chartboost shows an interstitial at " + location.name);
	}
}
