// Stand-in for the MoPub ad plug-in: no network; each call prints one line naming the call and the ad unit.
using System;

public enum MoPubAdPosition { BOTTOM }

public static class MoPubAds {

	public static string _bannerAdUnitId = "banner";
	public static string _interstitialOnGpEndId = "interstitial-game-end";
	public static string _interstitialOnExit = "interstitial-exit";

	public static void initBanner(string adUnitId, MoPubAdPosition position) {
		Console.WriteLine("MoPub initBanner " + adUnitId + " " + position);
	}

	public static void loadAd(string adUnitId) {
		Console.WriteLine("MoPub loadAd " + adUnitId);
	}

	public static void showAd(string adUnitId) {
		Console.WriteLine("MoPub showAd " + adUnitId);
	}

	public static void showBanner() {
		Console.WriteLine("MoPub showBanner " + _bannerAdUnitId);
	}

	public static void hideBanner() {
		Console.WriteLine("MoPub hideBanner " + _bannerAdUnitId);
	}
}
