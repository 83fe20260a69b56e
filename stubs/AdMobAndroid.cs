// Stand-in for the AdMob Android plug-in: it serves no ads, it keeps the banner asked for.
using UnityEngine;

public enum AdMobAndroidAd { Banner11 }

public static class AdMobAndroid {
	public static string publisherId;
	public static AdMobAndroidAd? banner;
	public static float x, y;
	public static void init (string publisherId) { AdMobAndroid.publisherId = publisherId; }
	public static float getScreenDensity () { return Screen.dpi / 160; }
	public static void createBanner (AdMobAndroidAd type, float x, float y) {
		banner = type;
		AdMobAndroid.x = x;
		AdMobAndroid.y = y;
	}
	public static void destroyBanner () { banner = null; }
}
