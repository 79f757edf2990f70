/*
 * At start, shows the snow or rain object from the static flags in MainMenu; snow wins if both
 * flags are set.
 */
using UnityEngine;

public class weather : MonoBehaviour {
	public GameObject snow;
	public GameObject rain;
	// Use this for initialization
	void Start () {
		if(MainMenu.snow){
			snow.SetActive (true);
		}
		else if(MainMenu.rain){
			rain.SetActive (true);
		}
		else if (MainMenu.clear) {
			snow.SetActive (false);
			rain.SetActive (false);
		}
	}

	void Update () {

	}
}
