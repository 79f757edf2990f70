/*
 * Hides the lock images of levels up to the saved "level" value.
 */
using UnityEngine;

public class LevelUnoclImages : MonoBehaviour {
	int a;
	public GameObject[]  lockimages;
	void Start () {
		a = PlayerPrefs.GetInt ("level");
		levelUnlock ();
	}


	void Update () {

	}

	void levelUnlock(){
		
			// With a saved level of 4, lockimages[0] to [2] are hidden; a missing key reads 0,
			// which hides none.
			for (int b = 2; b <= a && b - 2 < lockimages.Length; b++) {
				lockimages [b - 2].SetActive (false);
		}
	}
}
