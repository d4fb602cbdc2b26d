/*
 * Level-select buttons. Each public method stores its level number in the static levelNo, loads
 * the scene named "Scene" and plays the click clip at this object's position. Because levelNo is
 * static, it keeps its value across the scene load. Scripts in the loaded scene read it to pick
 * the level's camera and to record progress when the level is completed. Start and Update are
 * empty.
 */
using UnityEngine;

public class Canvas : MonoBehaviour {
	/// <summary>
	/// Set only by the level methods here and by GUIController.NextLevel. It stays 0 until a button
	/// is pressed, and 0 matches none of the level branches in CemraController.
	/// </summary>
	public static int levelNo;
	public AudioClip buttonClick;
	void Start () {
	
	}
	
	
	void Update () {
	
	}


	/// <summary>
	/// Button handler for level 1. All twenty methods differ only in the number they store, so a
	/// new level needs its own method here, a camera field and a branch in CemraController.
	/// </summary>
	public void level1(){
		levelNo=1;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}


	public void level2(){
		levelNo=2;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}

	/// <summary>
	/// Does the same as the other level methods, except that the click is played before levelNo is
	/// set and the scene is loaded.
	/// </summary>
	public void level3(){
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
		levelNo=3;
		Application.LoadLevel("Scene");
	}
	public void level4(){
		levelNo=4;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level5(){
		levelNo=5;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level6(){
		levelNo=6;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level7(){
		levelNo=7;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level8(){
		levelNo=8;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level9(){
		levelNo=9;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level10(){
		levelNo=10;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level11(){
		levelNo=11;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level12(){
		levelNo=12;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level13(){
		levelNo=13;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level14(){
		levelNo=14;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level15(){
		levelNo=15;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level16(){
		levelNo=16;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level17(){
		levelNo=17;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level18(){
		levelNo=18;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level19(){
		levelNo=19;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
	public void level20(){
		levelNo=20;
		Application.LoadLevel("Scene");
		AudioSource.PlayClipAtPoint(buttonClick, transform.position);
	}
}
