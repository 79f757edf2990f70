/*
 * Drives the main menu panels and passes choices to gameplay through static fields. The weather
 * buttons set rain and snow. The level buttons set LevelSelected and start LevelLoading, which
 * later loads build index 2, where CanvasControl, Gameply_Menu and weather read those statics.
 * Start checks CanvasControl.NextMission so that Next in gameplay reopens level selection.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
public class MainMenu : MonoBehaviour {
	public GameObject MainPanel;
	public GameObject LevelSelection;
	public GameObject Quitpanel;
	public GameObject Loading;
	public GameObject SOundOn;
	public GameObject SOundOff;
	/// <summary>
	/// Static so that the value survives the scene load; it stays 0 until a level button is
	/// pressed.
	/// </summary>
	public static int LevelSelected;
	public GameObject[] lockImages;
	public GameObject WeatherSelection;
	public GameObject GaragePanel;
	public GameObject Unlock_Rate_us;
	public GameObject Unlock_Subscribe_us;
	/// <summary>
	/// Read by weather.Start; clearClick sets rain and snow to false.
	/// </summary>
	public static bool rain, snow,clear;
	public void snowClick(){
		rain = false;
		snow = true;
		WeatherSelection.SetActive (false);
		MainPanel.SetActive (true);
	}
	public void rainClick(){
		rain = true;
		snow = false;
		WeatherSelection.SetActive (false);
		MainPanel.SetActive (true);
	}
	public void clearClick(){
		rain = false;
		snow = false;
		WeatherSelection.SetActive (false);
		MainPanel.SetActive (true);
	}

    void Start () {
		if (CanvasControl.NextMission) {
			// Cleared before use so that a later return to the menu by another path shows the
			// normal main panel.
			CanvasControl.NextMission = false;
			NextLevel ();
		} else {

		}
	}

	public void GamePlayOptions(){
		MainPanel.SetActive (false);
		WeatherSelection.SetActive (true);
	}
	public void NextLevel(){
		MainPanel.SetActive (false);
		LevelSelection.SetActive (true);
	}
	public void Play(){
		Quitpanel.SetActive (false);
		MainPanel.SetActive (false);
		LevelSelection.SetActive (true);
	}

	public void OnGarage(){
		Quitpanel.SetActive (false);
		MainPanel.SetActive (false);
		GaragePanel.SetActive (true);

	}

	public void BackFromLevelSelection(){
		LevelSelection.SetActive (false);
		MainPanel.SetActive (true);
	}

	public void SoundOn(){
		Quitpanel.SetActive (false);
		// Pauses all audio through AudioListener.pause and shows SOundOff in place of SOundOn;
		// SoundOff reverses both.
		AudioListener.pause = true;
		SOundOn.SetActive (false);
		SOundOff.SetActive (true);
	}

	public void SoundOff(){
		Quitpanel.SetActive (false);
		AudioListener.pause = false;
		SOundOff.SetActive (false);
		SOundOn.SetActive (true);
	}

	public void More(){
		Quitpanel.SetActive (false);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Developer");

	}

	public void RateUs(){
		Quitpanel.SetActive (false);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");
	
	}

	public void Quit(){
		Quitpanel.SetActive (true);
	}

	public void Yes(){
		Application.Quit();
	}

	public void No(){
		Quitpanel.SetActive (false);
		MainPanel.SetActive (true);
	}

	IEnumerator LevelLoading(){
		LevelSelection.SetActive (false);
		Loading.SetActive (true);
		// WaitForSeconds counts scaled time; Main_Menu and Next in CanvasControl set timeScale to
		// 1 before returning here.
		yield return new WaitForSeconds (6.0f);

		AdsManager.Instance.ShowInterstitial();
		Application.LoadLevel (2);
	}

	public void LevelOne(){
		// Only level one resets the saved "count" value to 0.
		PlayerPrefs.SetInt ("count", 0);
		LevelSelected = 1;
		// Started by name, so renaming LevelLoading stops every level button from loading.
		StartCoroutine ("LevelLoading");
	}

	public void LevelTwo(){
		LevelSelected = 2;
		StartCoroutine ("LevelLoading");
	}

	public void LevelThree(){
		LevelSelected = 3;
		StartCoroutine ("LevelLoading");
	}

	public void LevelFour(){
		LevelSelected = 4;
		StartCoroutine ("LevelLoading");
	}

	public void LevelFive(){
		LevelSelected = 5;
		StartCoroutine ("LevelLoading");
	}

	public void LevelSix(){
		LevelSelected = 6;
		StartCoroutine ("LevelLoading");
	}

	public void LevelSeven(){
		LevelSelected = 7;
		StartCoroutine ("LevelLoading");
	}

	public void LevelEight(){
		LevelSelected = 8;
		StartCoroutine ("LevelLoading");
	}

	public void LevelNine(){
		LevelSelected = 9;
		StartCoroutine ("LevelLoading");
	}

	public void LevelTen(){
		LevelSelected = 10;
		StartCoroutine ("LevelLoading");
	}
}
