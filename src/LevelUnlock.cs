/*
 * When enabled, raises the saved "level" value to LevelSelected + 1, never lowering it.
 */
using UnityEngine;

public class LevelUnlock : MonoBehaviour {
	void OnEnable() {

			if (PlayerPrefs.GetInt ("level") < (MainMenu.LevelSelected + 1)) {
				PlayerPrefs.SetInt ("level", MainMenu.LevelSelected + 1);
			}

	}

	void OnDisable() {

	}
}
