/*
 * Sets the camera distance from a UI slider. Start puts the slider at its maximum. cemralControl
 * copies the slider's value into the distance of the one camera field that matches the static
 * Canvas.levelNo.
 */
using UnityEngine;
using UnityEngine.UI;

public class CemraController : MonoBehaviour {
	/// <summary>
	/// One camera per level, numbered like levelNo. Only the field for the current level is read,
	/// so the other fields are never touched during that level.
	/// </summary>
	public RCCCarCamera L_C_1;
	public RCCCarCamera L_C_2;
	public RCCCarCamera L_C_3;
	public RCCCarCamera L_C_4;
	public RCCCarCamera L_C_5;
	public RCCCarCamera L_C_6;
	public RCCCarCamera L_C_7;
	public RCCCarCamera L_C_8;
	public RCCCarCamera L_C_9;
	public RCCCarCamera L_C_10;
	public RCCCarCamera L_C_11;
	public RCCCarCamera L_C_12;
	public RCCCarCamera L_C_13;
	public RCCCarCamera L_C_14;
	public RCCCarCamera L_C_15;
	public RCCCarCamera L_C_16;
	public RCCCarCamera L_C_17;
	public RCCCarCamera L_C_18;
	public RCCCarCamera L_C_19;
	public RCCCarCamera L_C_20;
	public Slider cemraView;

	void Start () {
		// Each scene starts at maxValue, the farthest distance the slider allows.
		cemraView.value = cemraView.maxValue;
	}
	
	void Update () {
	
	}
	/// <summary>
	/// Each branch compares levelNo with a fixed number, so at most one branch fires, and a levelNo
	/// of 0 or above 20 leaves every camera unchanged. Example: with levelNo 4 and the slider at
	/// 6.5, L_C_4.distance becomes 6.5.
	/// </summary>
	public void cemralControl(){

		if(Canvas.levelNo==1){
			L_C_1.distance = cemraView.value;
		}
		if(Canvas.levelNo==2){
			L_C_2.distance = cemraView.value;
		}
		if(Canvas.levelNo==3){
			L_C_3.distance = cemraView.value;
		}
		if(Canvas.levelNo==4){
			L_C_4.distance = cemraView.value;
		}
		if(Canvas.levelNo==5){
			L_C_5.distance = cemraView.value;
		}
		if(Canvas.levelNo==6){
			L_C_6.distance = cemraView.value;
		}
		if(Canvas.levelNo==7){
			L_C_7.distance = cemraView.value;
		}
		if(Canvas.levelNo==8){
			L_C_8.distance = cemraView.value;
		}
		if(Canvas.levelNo==9){
			L_C_9.distance = cemraView.value;
		}
		if(Canvas.levelNo==10){
			L_C_10.distance = cemraView.value;
		}
		if(Canvas.levelNo==11){
			L_C_11.distance = cemraView.value;
		}
		if(Canvas.levelNo==12){
			L_C_12.distance = cemraView.value;
		}
		if(Canvas.levelNo==13){
			L_C_13.distance = cemraView.value;
		}
		if(Canvas.levelNo==14){
			L_C_14.distance = cemraView.value;
		}
		if(Canvas.levelNo==15){
			L_C_15.distance = cemraView.value;
		}
		if(Canvas.levelNo==16){
			L_C_16.distance = cemraView.value;
		}
		if(Canvas.levelNo==17){
			L_C_17.distance = cemraView.value;
		}
		if(Canvas.levelNo==18){
			L_C_18.distance = cemraView.value;
		}
		if(Canvas.levelNo==19){
			L_C_19.distance = cemraView.value;
		}
		if(Canvas.levelNo==20){
			L_C_20.distance = cemraView.value;
		}


	}
}
