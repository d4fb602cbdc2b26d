/*
 * Holds a global brake flag. OnBreak turns it on, OffBreak turns it off, and Start clears it.
 */
using UnityEngine;

public class LightsController : MonoBehaviour {

	public static bool isBreak;

	void Start () {
		isBreak = false;
	}
	
	
	void Update () {
	
	}
	public void OnBreak(){
		isBreak = true;
	}
	public void OffBreak(){
		isBreak = false;
	}
}
