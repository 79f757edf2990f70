/*
 * Lets the player pick a steering mode from ContPanel. Each handler sets both RCC_Settings
 * steering flags, then hides the panel.
 */
using UnityEngine;

public class Controls : MonoBehaviour {
	public GameObject ContPanel;

	void Start () {
	
	}
	

	void Update () {
	
	}

	/// <summary>
	/// With both flags false, neither the wheel nor the accelerometer steers.
	/// </summary>
	public void Buttons(){
		RCC_Settings.instance.useSteeringWheelForSteering = false;
		RCC_Settings.instance.useAccelerometerForSteering = false;
		ContPanel.SetActive (false);
	}

	public void Steering(){
		RCC_Settings.instance.useSteeringWheelForSteering = true;
		RCC_Settings.instance.useAccelerometerForSteering = false;
		ContPanel.SetActive (false);
	}

	public void Tilt(){
		RCC_Settings.instance.useSteeringWheelForSteering = false;
		RCC_Settings.instance.useAccelerometerForSteering = true;
		ContPanel.SetActive (false);
	}

	public void ControlPanel(){
		ContPanel.SetActive (true);
	}
}
