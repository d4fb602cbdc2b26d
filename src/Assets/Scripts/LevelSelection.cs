/*
 * Activates only the entry of levels whose number is Canvas.levelNo, index levelNo minus one, and
 * deactivates the rest.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {
	public static float mySound;
	//level N at index N-1
	public GameObject[] levels;

	void Start () {
		levelSelection();
	}

	public void levelSelection(){
		for(int i = 0; i < levels.Length; i++){
			levels[i].SetActive(i == Canvas.levelNo - 1);
		}
	}
}
