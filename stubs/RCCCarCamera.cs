// Stand-in for Realistic Car Controller's car camera: each frame it stands `distance` behind playerCar along z.
using UnityEngine;

public class RCCCarCamera : MonoBehaviour {
	public Transform playerCar;
	public float distance;

	void Update () {
		if (playerCar != null) {
			transform.position = new Vector3(playerCar.position.x, playerCar.position.y, playerCar.position.z - distance);
		}
	}
}
