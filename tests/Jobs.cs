/*
 * Plays each job of the game through the example's scenes and checks what a player would see:
 * menus, weather, level loading and unlocking, controls, fuel, countdown, checkpoints, passengers,
 * failing and finishing. Tests send commands in the host's syntax and read results from objects,
 * PlayerPrefs, Time, AudioListener and AdsManager.Instance.Showing. A wait of s seconds runs
 * Math.Round (s × 50) frames of 0.02 s, each scaled by Time.timeScale.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of the game, played through the example's scenes.</summary>
public class Jobs : Play {
	[Fact]
	public void BootFillsTheBarThenOpensTheMenuWithItsAd () {
		Engine.Load (0);
		// Five seconds is 250 frames. The bar must be at half, to two decimal places, while
		// Loading is still the scene, and the menu must be up by 10.5 s.
		Do ("wait 5");
		Assert.Equal (0.5f, Get ("LoadingBar").GetComponent<Image> ().fillAmount, 2);
		Assert.Equal ("Loading", Engine.SceneName);
		Do ("wait 5.5");
		Assert.Equal ("MainMenu", Engine.SceneName);
		Assert.Equal (new [] { "MainMenuAd" }, AdsManager.Instance.Showing);
	}

	[Theory]
	[InlineData ("snowClick", true, false)]
	[InlineData ("rainClick", false, true)]
	[InlineData ("clearClick", false, false)]
	public void WeatherChosenInTheMenuShowsInPlay (string click, bool snow, bool rain) {
		Engine.Load (1);
		Do ("click MainMenu.GamePlayOptions");
		Assert.True (Get ("WeatherSelection").activeSelf);
		Do ("click MainMenu." + click);
		Assert.False (Get ("WeatherSelection").activeSelf);
		Assert.True (Get ("MainPanel").activeSelf);
		// Snow and Rain are built inactive on every load of Gameplay, so the menu's choice has to
		// outlast the scene change for either to show.
		Level (1);
		Assert.Equal (snow, Get ("Snow").activeSelf);
		Assert.Equal (rain, Get ("Rain").activeSelf);
	}

	[Fact]
	public void ChoosingALevelLoadsItAfterTheLoadingPanelAndInterstitial () {
		Engine.Load (1);
		Do ("click MainMenu.Play", "click MainMenu.BackFromLevelSelection");
		Assert.True (Get ("MainPanel").activeSelf);
		Assert.False (Get ("LevelSelection").activeSelf);
		Do ("click MainMenu.NextLevel", "click MainMenu.LevelSeven", "wait 5.5");
		Assert.True (Get ("Loading").activeSelf);
		Assert.Equal ("MainMenu", Engine.SceneName);
		Do ("wait 1");
		Assert.Equal ("Gameplay", Engine.SceneName);
		Assert.Equal (new [] { "ShowInterstitial" }, AdsManager.Instance.Showing);
		Assert.True (Get ("Level7").activeSelf);
		Assert.False (Get ("Level1").activeSelf);
		Assert.True (Get ("Fuel").activeSelf);
		Assert.True (Get ("Time").activeSelf);
		Assert.Equal (Spawn (7), Get ("Bike").transform.position);
		Assert.Same (Get ("Bike").transform, Get ("Camera").GetComponent<RCC_Camera> ().playerCar);
	}

	[Fact]
	public void FinishingALevelUnlocksTheNextNeverLower () {
		Level (3);
		Do ("drive Goal");
		Assert.Equal (4, PlayerPrefs.GetInt ("level"));
		Level (1);
		Do ("drive Goal");
		// Finishing level 1 after level 3 keeps the saved level at 4.
		Assert.Equal (4, PlayerPrefs.GetInt ("level"));
		// Next's load runs at the end of the click's own frame, and the new scene's Start calls
		// run only on a later frame. That is why the test waits 0.1 s, or five frames.
		Do ("click CanvasControl.Next", "wait 0.1");
		Assert.True (Get ("LevelSelection").activeSelf);
		Assert.False (Get ("Lock4").activeSelf);
		// Lock images start at Lock2, so Lock4 hidden and Lock5 shown marks the boundary for saved
		// level 4.
		Assert.True (Get ("Lock5").activeSelf);
	}

	[Fact]
	public void GarageOpensAndTheChosenBikeSpawns () {
		Engine.Load (1);
		Do ("click MainMenu.OnGarage");
		Assert.True (Get ("GaragePanel").activeSelf);
		Assert.False (Get ("MainPanel").activeSelf);
		MainMenu.LevelSelected = 2;
		Engine.Load (2);
		// Hiding the bike before the scene's first frame means only code run in those frames can
		// show it again and place it.
		Get ("Bike").SetActive (false);
		Do ("wait 0.1");
		Assert.True (Get ("Bike").activeSelf);
		Assert.Equal (Spawn (2), Get ("Bike").transform.position);
	}

	[Fact]
	public void SoundOnMutesAndSoundOffUndoesIt () {
		Engine.Load (1);
		Do ("click MainMenu.SoundOn");
		Assert.True (AudioListener.pause);
		Assert.True (musicONOFF.isSound);
		Assert.False (Get ("SOundOn").activeSelf);
		Assert.True (Get ("SOundOff").activeSelf);
		Do ("click MainMenu.SoundOff");
		Assert.False (AudioListener.pause);
		Assert.False (musicONOFF.isSound);
		Assert.True (Get ("SOundOn").activeSelf);
		Assert.False (Get ("SOundOff").activeSelf);
	}

	[Fact]
	public void LinksOpenTheStorePages () {
		var output = new StringWriter ();
		// Application.OpenURL writes "open " and the URL to standard output, which this writer now
		// captures.
		Console.SetOut (output);
		Engine.Load (1);
		Do ("click MainMenu.More", "click MainMenu.RateUs");
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=Example+Developer", output.ToString ());
		Level (1);
		Do ("drive Goal", "click RateUs.RateUsPlease RatePanel");
		Assert.False (Get ("RatePanel").activeSelf);
		// Splitting gives one more piece than there are occurrences, so 2 means the app page
		// opened once from the menu's RateUs and once from RateUsPlease.
		Assert.Equal (2, output.ToString ().Split ("open https://play.google.com/store/apps/details?id=com.example.app").Length - 1);
		Do ("click RateUs.setFalse Complete");
		Assert.False (Get ("Complete").activeSelf);
	}

	[Fact]
	public void QuitAsksThenQuits () {
		Engine.Load (1);
		Do ("click MainMenu.Quit");
		Assert.True (Get ("Quitpanel").activeSelf);
		Do ("click MainMenu.No");
		Assert.False (Get ("Quitpanel").activeSelf);
		// Yes reaches Application.Quit, which sets Engine.QuitRequested, so Execute returns false.
		Assert.False (Program.Execute ("click MainMenu.Yes"));
	}

	[Fact]
	public void PauseMenuPausesResumesRestartsAndLeaves () {
		Level (1);
		Do ("click CanvasControl.Pause");
		Assert.True (Get ("PausePanel").activeSelf);
		// Pause slows time to 0.001 rather than stopping it, so each frame still adds 0.00002 s to
		// the clock.
		Assert.Equal (0.001f, Time.timeScale);
		Assert.Equal (new [] { "PauseAd_Unity_Heyzapp_Admob", "SettingsPanelAd" }, AdsManager.Instance.Showing);
		Do ("click CanvasControl.Resume");
		Assert.False (Get ("PausePanel").activeSelf);
		Assert.Equal (1, Time.timeScale);
		Do ("drive Checkpoint1", "click CanvasControl.Restart", "wait 0.1");
		Assert.Equal (Spawn (1), Get ("Bike").transform.position);
		Assert.True (Get ("Checkpoint1").activeSelf);
		Do ("click CanvasControl.Main_Menu", "wait 0.1");
		Assert.Equal ("MainMenu", Engine.SceneName);
		Assert.True (Get ("MainPanel").activeSelf);
		Level (1);
		Do ("click CanvasControl.Next", "wait 0.1");
		Assert.True (Get ("LevelSelection").activeSelf);
		Assert.False (CanvasControl.NextMission);
	}

	[Theory]
	[InlineData ("Controls", "ContPanel")]
	[InlineData ("gameplay", "ButtonSelection")]
	public void ControlChoicesSetTheSteeringAndHideTheirPanel (string type, string panel) {
		Level (1);
		// Each choice sets both RCC_Settings flags, so it also clears the other one. ControlPanel
		// reopens ContPanel whichever script hid a panel.
		Do ($"click {type}.Steering");
		Assert.True (RCC_Settings.instance.useSteeringWheelForSteering);
		Assert.False (RCC_Settings.instance.useAccelerometerForSteering);
		Assert.False (Get (panel).activeSelf);
		Do ($"click {type}.Tilt");
		Assert.False (RCC_Settings.instance.useSteeringWheelForSteering);
		Assert.True (RCC_Settings.instance.useAccelerometerForSteering);
		Do ($"click {type}.Buttons");
		Assert.False (RCC_Settings.instance.useSteeringWheelForSteering);
		Assert.False (RCC_Settings.instance.useAccelerometerForSteering);
		Do ("click Controls.ControlPanel");
		Assert.True (Get ("ContPanel").activeSelf);
	}

	[Fact]
	public void FuelDrainsWarnsRefillsAndCrashesWhenEmpty () {
		Level (4);
		Assert.False (Get ("LowFuel").activeSelf);
		// At 79 s, or 3950 frames, the warning is still off. It must show within the next second,
		// and a refilled tank must run dry within 100.1 s.
		Do ("wait 79");
		Assert.False (Get ("LowFuel").activeSelf);
		Do ("wait 1");
		Assert.True (Get ("LowFuel").activeSelf);
		Do ("drive Refill");
		Assert.Equal (1f, Get ("FuelBar").GetComponent<Image> ().fillAmount, 2);
		Assert.False (Get ("LowFuel").activeSelf);
		Do ("wait 100.1");
		Assert.True (Get ("Crash").activeSelf);
		Assert.Equal (new [] { "FailAd_Heyzapp_Unity_Admob", "FailPanelAd" }, AdsManager.Instance.Showing);
		Do ("wait 1");
		// Engine.Guard writes script exceptions to Console.Error instead of throwing, so they
		// never fail a test on their own.
		Assert.Equal ("", errors.ToString ());
	}

	[Fact]
	public void CountdownShowsMinutesAndSecondsAndFailsAtZero () {
		Level (2);
		Do ("wait 1");
		// One second into 90 reads 1:29. Seconds are not zero-padded, so the end reads 0:0.
		Assert.Equal ("1:29", Get ("Time").GetComponent<Text> ().text);
		Assert.False (Get ("Fail").activeSelf);
		Do ("wait 89");
		Assert.Equal ("0:0", Get ("Time").GetComponent<Text> ().text);
		Assert.True (Get ("Fail").activeSelf);
		Assert.Equal (0.001f, Time.timeScale);
	}

	[Fact]
	public void FailZoneShowsFailAndStopsTheBike () {
		Level (1);
		Do ("drive Cliff");
		Assert.True (Get ("Fail").activeSelf);
		Assert.Equal (RigidbodyConstraints.FreezeAll, Get ("Bike").GetComponent<Rigidbody> ().constraints);
		var stopped = Get ("Bike").transform.position;
		Do ("drive Goal");
		// Drive moves the bike only while its controller is enabled, so an unchanged position
		// shows that failing turned it off.
		Assert.Equal (stopped, Get ("Bike").transform.position);
		Assert.False (Get ("Complete").activeSelf);
	}

	[Fact]
	public void CheckpointsGiveWayToTheNextAndTheArrowKeepsToTheFinish () {
		Level (1);
		Assert.False (Get ("Checkpoint2").activeSelf);
		Assert.False (Get ("Glow2").activeSelf);
		Do ("drive Checkpoint1");
		// GameObject.Find searches active objects only, so null means Checkpoint1 is hidden or
		// destroyed.
		Assert.Null (GameObject.Find ("Checkpoint1"));
		Assert.True (Get ("Checkpoint2").activeSelf);
		Assert.False (Get ("Glow1").activeSelf);
		Assert.True (Get ("Glow2").activeSelf);
		Do ("drive Checkpoint2");
		Assert.Null (GameObject.FindWithTag ("checkpoint"));
		Assert.True (Get ("Glow3").activeSelf);
		var pointer = Get ("Arrow").transform;
		// The reset leaves the following frames as the only source of the arrow's aim, which must
		// equal LookRotation toward Goal exactly.
		pointer.rotation = default;
		Do ("wait 0.1");
		Assert.Equal (Quaternion.LookRotation (Get ("Goal").transform.position - pointer.position), pointer.rotation);
		Assert.Equal ("", errors.ToString ());
	}

	[Fact]
	public void PassengersBoardRideAndLeaveThenTheLevelCompletes () {
		Level (1);
		var bike = Get ("Bike");
		Do ("drive PickUp", "wait 3.5");
		Assert.False (bike.GetComponent<RCC_CarControllerV3> ().enabled);
		// The passenger rides along because Transform moves children by as much as their parent.
		Assert.Same (bike.transform, Get ("Passanger_1").transform.parent);
		Do ("wait 2");
		Assert.False (Get ("Passanger_1").activeSelf);
		Assert.False (Get ("Passanger_2").activeSelf);
		Assert.True (bike.GetComponent<RCC_CarControllerV3> ().enabled);
		Do ("drive DropOff", "wait 3.5");
		Assert.True (Get ("Gate").GetComponent<Animator> ().GetBool ("drop"));
		Assert.True (Get ("Passanger_1").activeSelf);
		Assert.False (Get ("Complete").activeSelf);
		Do ("wait 5");
		Assert.Null (GameObject.Find ("Passanger_1"));
		Assert.True (Get ("Complete").activeSelf);
		Assert.True (bike.GetComponent<RCC_CarControllerV3> ().enabled);
		Do ("click CanvasControl.Next", "wait 0.1");
		Assert.False (Get ("Lock2").activeSelf);
		Assert.True (Get ("Lock3").activeSelf);
	}

	[Fact]
	public void FinishShowsCompleteAndSlowsTime () {
		Level (1);
		Do ("drive Goal");
		Assert.True (Get ("Complete").activeSelf);
		Assert.Equal (0.001f, Time.timeScale);
		Assert.Equal (new [] { "CompleteAd_Unity_HeyZap_Admob", "SettingsPanelAd" }, AdsManager.Instance.Showing);
	}
}
