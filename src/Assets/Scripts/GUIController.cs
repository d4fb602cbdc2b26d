/*
 * In-level menu handlers. pause and Resume toggle time and swap which of children 8, 9 and 10 are
 * shown. Menu, Restart and NextLevel set timeScale back to 1 before leaving or moving on, because
 * timeScale is global and a frozen value would carry into the next scene.
 */
using UnityEngine;

public class GUIController : MonoBehaviour {
	public static bool isPause;
	//for load next level
	public LevelSelection L1;



	void Start () {
		isPause = false;
	}
	
	
	void Update () {
	
	}
	public void pause(){
		Time.timeScale = 0;
		Debug.Log("Admob ads testing");
		// These indices follow the child order under this object, so reordering the children
		// changes which panels these calls show and hide.
		this.transform.GetChild(8).gameObject.SetActive(true);
		this.transform.GetChild(9).gameObject.SetActive(false);
		this.transform.GetChild(10).gameObject.SetActive(false);
		isPause = true;
		AdsManager.Instance.ShowHeyzapAdmobUnityApplovinStartapp();
	}
	public void Resume(){
		Time.timeScale = 1;
		this.transform.GetChild(8).gameObject.SetActive(false);
		this.transform.GetChild(9).gameObject.SetActive(true);
		this.transform.GetChild(10).gameObject.SetActive(true);
		isPause = false;

	}
	public void Menu(){
		Time.timeScale = 1;
		Application.LoadLevel(0);
	}	
	public void Restart(){
		Time.timeScale = 1;
		Application.LoadLevel("Scene");
		CarCollision.isLevelFail = false;
	}
	public void NextLevel(){
		CarCollision.isLevelComplete = false;
		Time.timeScale = 1;
		Canvas.levelNo++;
		L1.levelSelection();
		this.transform.GetChild(7).gameObject.SetActive(false);


	}
}
