/*
 * Loading screen. It swaps the small native ads for large ones, then after 15 seconds of scaled
 * game time loads scene index 1 and shows an interstitial ad.
 */
using UnityEngine;
using System.Collections;

public class LoadScr : MonoBehaviour {


	void Start () {
		StartCoroutine (LoadWait());
		 AdsManager.Instance.DestroyNativeSmallTopRight();
		 AdsManager.Instance.DestroyNativeSmallTopLeft();
		 AdsManager.Instance.DestroyNativeSmallTopCentre();
		AdsManager.Instance.ShownativeaddLargeTopLeft ();
		AdsManager.Instance.ShownativeaddLargeTopRight ();
	}
	
	
	void Update () {
	
	}
	IEnumerator LoadWait(){

		yield return new WaitForSeconds (15);
		Application.LoadLevel (1);
		AdsManager.Instance.ShowInterstitial();

	}
}
