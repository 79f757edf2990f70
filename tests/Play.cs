using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes: each test starts from the statics it reads, loads a scene and types
/// the player's commands.
/// </summary>
public abstract class Play {
	/// <summary>What the engine logged as errors during this test.</summary>
	protected readonly StringWriter errors = new StringWriter ();

	static Play () => Scenes.Register ();

	protected Play () {
		Console.SetError (errors);
		Time.timeScale = 1;
		AudioListener.pause = false;
		PlayerPrefs.DeleteAll ();
		AdsManager.Instance.DestroyAllAds ();
		MainMenu.LevelSelected = 0;
		MainMenu.snow = MainMenu.rain = MainMenu.clear = false;
		CanvasControl.NextMission = false;
		BikeSelection.BIKEIndex = 0;
	}

	protected static void Do (params string[] commands) {
		foreach (var command in commands) Program.Execute (command);
	}

	/// <summary>The gameplay scene at that level, after its first frames.</summary>
	protected static void Level (int level) {
		MainMenu.LevelSelected = level;
		Engine.Load (2);
		Do ("wait 0.1");
	}

	/// <summary>The active object of that name, else the first inactive one.</summary>
	protected static GameObject Get (string name) => GameObject.Find (name) ?? Engine.Objects.First (g => g.name == name);

	protected static Vector3 Spawn (int level) => Get ("Level" + level).transform.Find ("position").position;
}
