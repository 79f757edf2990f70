/*
 * Loads gameplay scene 2 or menu scene 1 and checks which level objects, power, time and lock
 * images are active. Each test relies on Play's constructor clearing PlayerPrefs and statics
 * first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The per-level and stored-level rules the jobs rest on.</summary>
public class Rules : Play {
	[Theory]
	[InlineData (1, false, false)]
	[InlineData (2, false, true)]
	[InlineData (3, false, true)]
	[InlineData (4, true, false)]
	[InlineData (5, true, false)]
	[InlineData (6, true, false)]
	[InlineData (7, true, true)]
	[InlineData (8, true, true)]
	[InlineData (9, true, true)]
	[InlineData (10, true, true)]
	public void EachLevelShowsItsObjectItsPowerAndTimeAndSpawnsTheBikeThere (int level, bool power, bool time) {
		Level (level);
		// Only the chosen one of Level1 to Level10 is active.
		for (int n = 1; n <= 10; n++) Assert.Equal (n == level, Get ("Level" + n).activeSelf);
		Assert.Equal (power, Get ("Fuel").activeSelf);
		Assert.Equal (time, Get ("Time").activeSelf);
		Assert.Equal (Spawn (level), Get ("Bike").transform.position);
	}

	[Fact]
	public void AnUnknownLevelLeavesTheSceneAsPlaced () {
		MainMenu.LevelSelected = 11;
		Engine.Load (2);
		// Read before any frame runs, so the test shows the frames leave the bike in place.
		var placed = Get ("Bike").transform.position;
		Do ("wait 0.1");
		Assert.Equal (placed, Get ("Bike").transform.position);
		Assert.True (Get ("Fuel").activeSelf);
		Assert.True (Get ("Time").activeSelf);
	}

	[Theory]
	[InlineData (0, 0)]
	[InlineData (4, 3)]
	[InlineData (10, 9)]
	[InlineData (11, 9)]
	public void TheMenuHidesTheLockImagesUpToTheStoredLevel (int stored, int hidden) {
		PlayerPrefs.SetInt ("level", stored);
		Engine.Load (1);
		Do ("wait 0.1");
		// Stored 4 gives hidden 3: Lock2 to Lock4 are inactive and Lock5 to Lock10 active; stored
		// 11 hides no more than stored 10.
		for (int n = 2; n <= 10; n++) Assert.Equal (n - 2 >= hidden, Get ("Lock" + n).activeSelf);
		Assert.Equal ("", errors.ToString ());
	}

	[Theory]
	[InlineData (3, 3)]
	[InlineData (5, 5)]
	[InlineData (6, 0)]
	public void GameplayAwakeShowsTheStoredLevelAmongTheFirstFive (int stored, int shown) {
		PlayerPrefs.SetInt ("Level", stored);
		// With no wait, this checks state right after loading; stored 6 leaves all ten inactive.
		Engine.Load (2);
		Assert.Equal (Enumerable.Range (1, 10).Select (n => n == shown), Enumerable.Range (1, 10).Select (n => Get ("Level" + n).activeSelf));
	}
}
