/*
 * Each frame, shows Light1 while the static LightsController.isBreak is true and hides it
 * otherwise.
 */
using UnityEngine;

public class LightsController_2 : MonoBehaviour {
	public GameObject Light1;

	void Start () {
	
	}
	
	
	void Update () {

		if (LightsController.isBreak == true) {
			Light1.SetActive (true);
		}
		if (LightsController.isBreak == false) {

			Light1.SetActive (false);
		}

	}
}
