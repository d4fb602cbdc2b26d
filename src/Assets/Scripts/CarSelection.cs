/*
 * Activates the car chosen by MainMenu's static flags, deactivates the other two and points the
 * camera at it. The checks run in order, so if several flags are true car3 wins, and if none are
 * true nothing changes.
 */
using UnityEngine;

public class CarSelection : MonoBehaviour {
	public RCCCarCamera obj;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;

	void Start () {
		if(MainMenu.car1 == true){
			car1.SetActive(true);
			car2.SetActive(false);
			car3.SetActive(false);
			obj.playerCar = car1.transform;
		}
		if(MainMenu.car2 == true){
			car1.SetActive(false);
			car2.SetActive(true);
			car3.SetActive(false);
			obj.playerCar = car2.transform;
		}
		if(MainMenu.car3 == true){
			car1.SetActive(false);
			car2.SetActive(false);
			car3.SetActive(true);
			obj.playerCar = car3.transform;
		}
	
	}
	
	void Update () {
	
	}
}
