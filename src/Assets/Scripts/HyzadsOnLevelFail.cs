using UnityEngine;


public class HyzadsOnLevelFail : MonoBehaviour {


	// Update is called once per frame

	void Update () {
	
	}

	/// <summary>
	/// Runs every time this object is activated, not only once, so each activation requests an ad.
	/// </summary>
	void OnEnable() {
		Debug.Log ("haysAppAds is testing......");
		AdsManager.Instance.ShowHeyzapAdmobUnityApplovinStartapp();
	

	}
}
