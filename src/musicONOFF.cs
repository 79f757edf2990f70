/*
 * Pauses all audio and sets isSound while enabled; disabling undoes both.
 */
using UnityEngine;

public class musicONOFF : MonoBehaviour {

	public static bool isSound;

	void OnEnable() {
		AudioListener.pause = true;
		isSound = true ;
	}

	void OnDisable() {
		AudioListener.pause=false;
		isSound=false;
	}
}
