/*
 * Builds the game's three scenes in code, setting each script's fields, tags and names by hand.
 * Register adds them in build order, so Loading, MainMenu and Gameplay get indices 0, 1 and 2 for
 * Engine.Load and Application.LoadLevel. The builders run while Engine is building, so SetActive
 * and AddComponent wake no script. Engine.Load sends Awake and OnEnable to the active objects only
 * after the whole scene exists.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The three scenes, built in code in build order with the scripts' fields, tags and names set as
/// the scene files would set them.
/// </summary>
public static class Scenes {
	public static void Register () {
		Engine.AddScene ("Loading", BuildLoading);
		Engine.AddScene ("MainMenu", BuildMainMenu);
		Engine.AddScene ("Gameplay", BuildGameplay);
	}

	/// <summary>
	/// The parent is set before localPosition because localPosition is measured from the parent's
	/// world position. Under a level at the origin, x: 5 * n, z: -20 lands at world (5n, 0, -20),
	/// and a passenger at x: -3 under PickUp at z 60 lands at (-3, 0, 60).
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true, string tag = "Untagged", float x = 0, float z = 0) {
		var go = new GameObject (name) { tag = tag };
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3 (x, 0, z);
		go.SetActive (active);
		return go;
	}

	/// <summary>A trigger zone of radius 2.</summary>
	static GameObject Zone (string name, GameObject level, string tag, float x, float z, bool active = true) {
		var go = Make (name, level, active, tag, x, z);
		// With the bike's default radius of 1, a zone triggers once the two centres are closer
		// than 3 units. Drive puts the bike on the centre, at distance 0.
		go.AddComponent<Collider> ().radius = 2;
		return go;
	}

	static void LoadingBar (GameObject parent) {
		var bar = Make ("LoadingBar", parent);
		var image = bar.AddComponent<Image> ();
		// An Image starts at fill 1, so the bar is emptied first.
		image.fillAmount = 0;
		bar.AddComponent<_Loading_Bar_Anim> ()._Baaar = image;
	}

	static void BuildLoading () {
		Make ("Loader").AddComponent<loadingscript> ();
		LoadingBar (null);
	}

	static void BuildMainMenu () {
		var canvas = Make ("Canvas");
		var menu = canvas.AddComponent<MainMenu> ();
		menu.MainPanel = Make ("MainPanel", canvas);
		menu.WeatherSelection = Make ("WeatherSelection", canvas, false);
		menu.LevelSelection = Make ("LevelSelection", canvas, false);
		// Range (2, 9) yields Lock2 to Lock10, nine images, and LevelUnoclImages gets the very
		// same array.
		menu.lockImages = Enumerable.Range (2, 9).Select (n => Make ("Lock" + n, menu.LevelSelection)).ToArray ();
		canvas.AddComponent<LevelUnoclImages> ().lockimages = menu.lockImages;
		menu.Loading = Make ("Loading", canvas, false);
		menu.Loading.AddComponent<loading> ();
		LoadingBar (menu.Loading);
		menu.GaragePanel = Make ("GaragePanel", canvas, false);
		menu.Quitpanel = Make ("Quitpanel", canvas, false);
		menu.Quitpanel.AddComponent<quitads> ();
		menu.SOundOn = Make ("SOundOn", canvas);
		menu.SOundOff = Make ("SOundOff", canvas, false);
		menu.SOundOff.AddComponent<musicONOFF> ();
		menu.Unlock_Rate_us = Make ("Unlock_Rate_us", canvas, false);
		menu.Unlock_Subscribe_us = Make ("Unlock_Subscribe_us", canvas, false);
	}

	/// <summary>
	/// One course along z for every level (checkpoints at 20 and 40, pick-up at 60, drop at 80, finish
	/// at 100, refill and fail zones to the sides); level n spawns at x = 5n, z = -20.
	/// </summary>
	static void BuildGameplay () {
		// Engine.Step skips pairs where neither object has a Rigidbody, and no zone has one, so
		// the bike's body is what lets zones trigger.
		var bike = Make ("Bike", tag: "Player", z: -40);
		bike.AddComponent<Collider> ();
		bike.AddComponent<Rigidbody> ();
		bike.AddComponent<RCC_CarControllerV3> ();
		var camera = Make ("Camera", tag: "camera", z: -50);
		camera.AddComponent<RCC_Camera> ();
		Make ("Arrow", camera).AddComponent<arrow> ();
		var seat = Make ("Seat", Make ("BikeSeats"));
		var weather = Make ("Weather").AddComponent<weather> ();
		weather.snow = Make ("Snow", weather.gameObject, false);
		weather.rain = Make ("Rain", weather.gameObject, false);
		var glow = new [] { 20, 40, 100 }.Select ((z, i) => Make ("Glow" + (i + 1), z: z)).ToArray ();

		var canvas = Make ("Canvas");
		var control = canvas.AddComponent<CanvasControl> ();
		var controls = canvas.AddComponent<Controls> ();
		var choice = canvas.AddComponent<gameplay> ();
		canvas.AddComponent<RateUs> ();
		var menu = canvas.AddComponent<Gameply_Menu> ();
		control.PausePanel = Make ("PausePanel", canvas, false);
		controls.ContPanel = Make ("ContPanel", canvas);
		choice.ButtonSelection = Make ("ButtonSelection", canvas);
		var fuel = Make ("Fuel", canvas).AddComponent<Fuel> ();
		fuel.fuelbar = Make ("FuelBar", fuel.gameObject).AddComponent<Image> ();
		fuel.textsoundwarning = Make ("LowFuel", fuel.gameObject);
		var timer = Make ("Time", canvas).AddComponent<Timer> ();
		timer.timeText = timer.gameObject.AddComponent<Text> ();
		timer.startTime = 90;
		var complete = Make ("Complete", canvas, false);
		complete.AddComponent<LevelUnlock> ();
		var fail = Make ("Fail", canvas, false);
		timer.levelFail = fail;
		fuel.crash = Make ("Crash", canvas, false);
		menu.power_ = fuel.gameObject;
		menu.time_ = timer.gameObject;

		var ride = bike.AddComponent<gamePlay> ();
		ride.complete = complete;
		ride.wp = seat;
		var finish = bike.AddComponent<Complete> ();
		finish.Levelcomp = complete;
		finish.RatePanel = Make ("RatePanel", complete);
		var failing = bike.AddComponent<LevelFail> ();
		failing.fail = fail;
		failing.Player = bike;
		failing.textsoundwarning = fuel.textsoundwarning;
		failing.obj = fuel;
		bike.AddComponent<GlowCube> ().GloCube = glow;
		control.Jeep = new [] { bike };

		control.levels = new GameObject [10];
		for (int n = 1; n <= 10; n++) {
			// All ten levels share the same course coordinates and start inactive. Only the active
			// level's zones can trigger, as Step takes colliders from active objects alone.
			var level = control.levels [n - 1] = Make ("Level" + n, active: false);
			// GetField needs public fields Lev_1 to Lev_10 on Gameply_Menu; if one is missing,
			// GetField gives null and SetValue throws.
			typeof (Gameply_Menu).GetField ("Lev_" + n).SetValue (menu, level);
			Make ("position", level, x: 5 * n, z: -20);
			var goal = Zone ("Goal", level, "Comp", 0, 100);
			// Checkpoint2 is built first, and inactive, because Checkpoint1 needs it as
			// nextCheckPoint. The chain is Checkpoint1, Checkpoint2, Goal.
			var second = Zone ("Checkpoint2", level, "checkpoint", 0, 40, false);
			second.AddComponent<checkpoint> ().nextCheckPoint = goal;
			Zone ("Checkpoint1", level, "checkpoint", 0, 20).AddComponent<checkpoint> ().nextCheckPoint = second;
			Zone ("Refill", level, "refill", 20, 0);
			Zone ("Cliff", level, "Finish", -20, 0);
			var pick = Zone ("PickUp", level, "passangerPick", 0, 60);
			Zone ("DropOff", level, "passengerDrop", 0, 80);
			Make ("Gate", level, tag: "Gate", x: 3, z: 80).AddComponent<Animator> ();
			var exit = Make ("Exit", level, x: 6, z: 80);
			for (int i = 1; i <= 2; i++) {
				// Passengers have no Collider, so they trigger nothing. Both walking scripts start
				// disabled, one heading for the seat and the other for the exit.
				var passenger = Make ("Passanger_" + i, pick, x: i == 1 ? -3 : 3);
				passenger.AddComponent<Animator> ();
				passenger.AddComponent<Rigidbody> ();
				passenger.AddComponent<lookAt> ();
				var board = passenger.AddComponent<passengerMoveAndSite> ();
				board.WayPoints = new [] { seat.transform };
				board.Speed = 2;
				board.enabled = false;
				var drop = passenger.AddComponent<passengerDrop> ();
				drop.WayPoints = new [] { exit.transform };
				drop.Speed = 2;
				drop.enabled = false;
			}
		}
		choice.Levels = control.levels.Take (5).ToArray ();
	}
}
