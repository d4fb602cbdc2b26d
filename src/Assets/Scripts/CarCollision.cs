/*
 * Ends the level when the car collides with something. Hitting a "hardle"-tagged object freezes
 * time and shows the fail panel. Hitting a "parking"-tagged object freezes time, shows the
 * complete panel and raises the saved nextLevel progress.
 */
using UnityEngine;

public class CarCollision : MonoBehaviour {
	public GameObject levelFail;
	public GameObject levelComplete;
	public static bool isLevelComplete = false;
	public static bool isLevelFail = false;
	public static int levelStars;
	public static int levelNumberStatic;

	
	/// <summary>
	/// The static flags and the global timeScale keep their values across scene loads, so each load
	/// resets them here.
	/// </summary>
	void Start () {
		Time.timeScale = 1;
		isLevelComplete = false;
		isLevelFail = false;

	}
	
	
	void Update () {
	
	}
	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag == "hardle"){
			Time.timeScale = 0;
			isLevelFail = true;
			Debug.Log("Collision is accuring............");
			levelFail.SetActive(true);
		}
		if(col.gameObject.tag == "parking"){
			levelStars = 0;
			levelComplete.SetActive(true);
			Time.timeScale = 0;

			isLevelComplete = true;
			// Progress only ever goes up: finishing level 3 with a stored nextLevel of 2 saves 4,
			// while a stored 7 is kept.
			if(PlayerPrefs.GetInt("nextLevel") < Canvas.levelNo+1 ){
				PlayerPrefs.SetInt("nextLevel", Canvas.levelNo+1);
			}


		}

	}
}
