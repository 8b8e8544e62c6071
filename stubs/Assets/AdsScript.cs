// Stand-in for the game's ad service: no ads are shown here, so each call does nothing but the level-fail ad, which prints a line.
public static class AdsScript
{
	public static void ShowAdmob () { }
	public static void ShowStartApp () { }
	public static void ShowCenterNativeAd () { }
	public static void ShowAdOnLevelFail () => UnityEngine.Debug.Log ("ad on level fail");
	public static void ShowAdOnLevelCompleteOrPause () { }
	public static void ShowTopRightBanner () { }
	public static void ShowBottomRightBanner () { }
	public static void RemoveTopRightBanner () { }
	public static void RemoveBottomRightBanner () { }
	public static void RemoveCenterBanner () { }
}
