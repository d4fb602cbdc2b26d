// Stand-in for the game's ad manager over its ad networks (AdMob, AppLovin, Heyzap, Unity Ads, StartApp):
// no network; each call prints which ad was asked for.
using System.Runtime.CompilerServices;
using UnityEngine;

public class AdsManager {
	public static readonly AdsManager Instance = new AdsManager();

	void Ask ([CallerMemberName] string ad = "") {
		Debug.Log("AdsManager: " + ad);
	}

	public void ShowInterstitial () { Ask(); }
	public void ShowAppLovin () { Ask(); }
	public void ShowApLovinRewardedVideo () { Ask(); }
	public void ShowHeyzapAdmobUnityApplovinStartapp () { Ask(); }
	public void ShownativeaddsmallTopLeft () { Ask(); }
	public void ShownativeaddsmallTopRight () { Ask(); }
	public void ShownativeaddLargeTopLeft () { Ask(); }
	public void ShownativeaddLargeTopRight () { Ask(); }
	public void DestroyNativeSmallTopLeft () { Ask(); }
	public void DestroyNativeSmallTopRight () { Ask(); }
	public void DestroyNativeSmallTopCentre () { Ask(); }
	public void DestroyNativeLargeTopLeft () { Ask(); }
	public void DestroyNativeLargeTopRight () { Ask(); }
}
