/*
 * Sets up a gameplay scene and handles its pause-menu buttons. Start shows the vehicle chosen by
 * BikeSelection.BIKEIndex, points the RCC_Camera at it and moves it to the spawn point of the
 * level in MainMenu.LevelSelected. The button handlers change the pause panel, Time.timeScale and
 * the loaded scene, and call the AdsManager singleton. Next sets the static NextMission flag,
 * which MainMenu.Start reads once the menu scene has loaded.
 */
using UnityEngine;

public class CanvasControl : MonoBehaviour {
	public GameObject PausePanel;
	/// <summary>
	/// Static so that it outlives the scene load in Next; MainMenu.Start clears it and then opens
	/// level selection.
	/// </summary>
	public static bool NextMission;
	public GameObject[] Jeep;
	/// <summary>
	/// Indexed by LevelSelected minus one; each entry needs a child named "position", whose
	/// position and rotation become the spawn pose.
	/// </summary>
	public GameObject[] levels;

	void Start () {
		// Time.timeScale is not reset by a scene load, so setting it here means gameplay starts at
		// normal speed whatever the previous scene left.
		Time.timeScale = 1;

		Jeep [BikeSelection.BIKEIndex].SetActive (true);
		GameObject.FindWithTag ("camera").GetComponent<RCC_Camera> ().playerCar = Jeep [BikeSelection.BIKEIndex].transform;
		// LevelSelected N uses levels[N - 1]; for 3, the vehicle takes the pose of the "position"
		// child of levels[2]. Any value outside 1 to 10, such as the default 0, leaves the vehicle
		// at its scene pose.
		if (MainMenu.LevelSelected == 1) {
			Jeep [BikeSelection.BIKEIndex].transform.position = levels [0].transform.FindChild ("position").transform.position;
			Jeep [BikeSelection.BIKEIndex].transform.rotation = levels [0].transform.FindChild ("position").transform.rotation;
		} else if (MainMenu.LevelSelected == 2) {

			Jeep [BikeSelection.BIKEIndex].transform.position = levels [1].transform.FindChild ("position").transform.position;
			Jeep [BikeSelection.BIKEIndex].transform.rotation = levels [1].transform.FindChild ("position").transform.rotation;
        } else if (MainMenu.LevelSelected == 3) {
            Jeep [BikeSelection.BIKEIndex].transform.position = levels [2].transform.FindChild ("position").transform.position;
            Jeep [BikeSelection.BIKEIndex].transform.rotation = levels [2].transform.FindChild ("position").transform.rotation;
        } else if (MainMenu.LevelSelected == 4) {
            Jeep [BikeSelection.BIKEIndex].transform.position = levels [3].transform.FindChild ("position").transform.position;
            Jeep [BikeSelection.BIKEIndex].transform.rotation = levels [3].transform.FindChild ("position").transform.rotation;
        } else if (MainMenu.LevelSelected == 5) {
            Jeep [BikeSelection.BIKEIndex].transform.position = levels [4].transform.FindChild ("position").transform.position;
            Jeep [BikeSelection.BIKEIndex].transform.rotation = levels [4].transform.FindChild ("position").transform.rotation;
        } else if (MainMenu.LevelSelected == 6) {
            Jeep [BikeSelection.BIKEIndex].transform.position = levels [5].transform.FindChild ("position").transform.position;
            Jeep [BikeSelection.BIKEIndex].transform.rotation = levels [5].transform.FindChild ("position").transform.rotation;
        } else if (MainMenu.LevelSelected == 7) {
            Jeep [BikeSelection.BIKEIndex].transform.position = levels [6].transform.FindChild ("position").transform.position;
            Jeep [BikeSelection.BIKEIndex].transform.rotation = levels [6].transform.FindChild ("position").transform.rotation;
        } else if (MainMenu.LevelSelected == 8) {
            Jeep [BikeSelection.BIKEIndex].transform.position = levels [7].transform.FindChild ("position").transform.position;
            Jeep [BikeSelection.BIKEIndex].transform.rotation = levels [7].transform.FindChild ("position").transform.rotation;
        } else if (MainMenu.LevelSelected == 9) {
            Jeep [BikeSelection.BIKEIndex].transform.position = levels [8].transform.FindChild ("position").transform.position;
            Jeep [BikeSelection.BIKEIndex].transform.rotation = levels [8].transform.FindChild ("position").transform.rotation;
        } else if (MainMenu.LevelSelected == 10) {
            Jeep [BikeSelection.BIKEIndex].transform.position = levels [9].transform.FindChild ("position").transform.position;
            Jeep [BikeSelection.BIKEIndex].transform.rotation = levels [9].transform.FindChild ("position").transform.rotation;
		}
	}


	void Update () {
	
	}

	public void Pause(){
		PausePanel.SetActive (true);
		// Slows game time to a thousandth rather than zero; Resume and Restart set it back to 1.
		Time.timeScale = 0.001f;
		AdsManager.Instance.DestroyAllAds();
		AdsManager.Instance.PauseAd_Unity_Heyzapp_Admob();
		AdsManager.Instance.SettingsPanelAd();
	}

	public  void Restart(){
		Time.timeScale = 1;
		PausePanel.SetActive (false);
		// Reloads the current scene by build index, so Start runs again and respawns the vehicle
		// at the same level, because LevelSelected is unchanged.
		Application.LoadLevel (Application.loadedLevel);
		AdsManager.Instance.DestroyAllAds();
		AdsManager.Instance.MainMenuAd();

	}

	public void Main_Menu(){
		Time.timeScale = 1;
		AdsManager.Instance.DestroyAllAds();
		AdsManager.Instance.MainMenuAd();
		// NextMission is not set here, so the menu opens on its normal panels.
		Application.LoadLevel (1);
	}

	public void Resume(){
		Time.timeScale = 1;
		PausePanel.SetActive (false);
		AdsManager.Instance.DestroyAllAds();
		AdsManager.Instance.MainMenuAd();
	}

	public void Next(){
		Time.timeScale = 1;
		// Set before the load so that MainMenu.Start in the menu scene sees it.
		NextMission = true;
		Application.LoadLevel ("MainMenu");
		AdsManager.Instance.DestroyAllAds();
		AdsManager.Instance.MainMenuAd();
	}
}
