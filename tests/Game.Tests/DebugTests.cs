/*
 * Tests for the menu's debug buttons and the spawn-info editor. The button tests save a known set
 * of progress through PlayerPrefsManager and press a DebugButton placed on the menu panel.
 * GlobalVars.SetAllVars then reloads from the prefs, so the asserts check what was saved, not only
 * what changed in memory. The editor tests point Host.DataPath at a new temp folder, so their
 * files start empty. They also capture console output to check the editor's error messages.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class DebugTests
{
	/// <summary>
	/// Looks up the game's own key string for the enum, so tests read and write the same prefs
	/// entries as the game.
	/// </summary>
	static string Key(PrefsName name) { return PlayerPrefsManager.prefsNames[name]; }

	/// <summary>Saved progress as the garage and a run leave it: 500 scrap, hull 2, 300 laser ammo,
	/// the laser chosen, 4 phases unlocked, a high score of 1200 in zone 1.</summary>
	static void SaveProgress()
	{
		PlayerPrefsManager.SaveVars(Key(PrefsName.CURRENT_SCRAP), 500, false);
		PlayerPrefsManager.SaveVars(Key(PrefsName.HULL_LEVEL), 2, false);
		PlayerPrefsManager.SaveVars(Key(PrefsName.LASER_AMMO), 300f, false);
		PlayerPrefsManager.SaveVars(Key(PrefsName.SPECIAL_ACTIVE), ItemType.Laser.ToString());
		PlayerPrefsManager.SaveVars(Key(PrefsName.PHASES_UNLOCKED), 4, false);
		PlayerPrefsManager.SetHighscore(0, 1200);
	}

	/// <summary>A bare debug button on the menu's panel, as the scene would hold it.</summary>
	static GameObject DebugButton(string name)
	{
		// The panel path only exists once Play.ToMenu has loaded the menu, so every caller must
		// load the menu first.
		GameObject go = SceneSetup.Child(GameObject.Find("UI Root (2D)/Camera/Anchor/Panel"), name, typeof(BoxCollider), typeof(DebugButton));
		go.transform.localPosition = new Vector3(400f, 300f, 0f);
		// The box gives the button an area that a click's ray can hit; the theory below sends
		// OnClick directly and does not need it.
		go.GetComponent<BoxCollider>().size = new Vector3(200f, 60f, 1f);
		return go;
	}

	[Fact]
	public void AddScrapClickedOnTheMenuAddsAThousandToTheSavedScrap()
	{
		Play.ToMenu();
		SaveProgress();

		// Clicked through the UI camera, so the button must be found by a hit test as a player's
		// press would be.
		Play.Click(DebugButton("Add Scrap"), Play.UICamera);

		// The 500 saved by SaveProgress plus the 1000 the button adds gives 1500.
		Assert.Equal(1500, PlayerPrefsManager.GetVarsInt(Key(PrefsName.CURRENT_SCRAP)));
		Assert.Empty(Host.Exceptions);
	}

	/// <summary>
	/// Each row is what survives that button. Reset All clears everything. Reset Tank keeps the
	/// scrap, the phases and the high score but drops the hull, the ammo and the special. Reset
	/// Levels zeroes only the phases. Unlock Levels raises the phases to 9.
	/// </summary>
	[Theory]
	[InlineData("Reset All", 0, 0, 0f, ItemType.None, 0, 0)]
	[InlineData("Reset Tank", 500, 0, 0f, ItemType.None, 4, 1200)]
	[InlineData("Reset Levels", 500, 2, 300f, ItemType.Laser, 0, 1200)]
	[InlineData("Unlock Levels", 500, 2, 300f, ItemType.Laser, 9, 1200)]
	public void EachButtonLeavesWhatTheNextSetAllVarsReads(string button, int scrap, int hull, float laserAmmo, ItemType special, int phases, int highscore)
	{
		Play.ToMenu();
		SaveProgress();
		// The first call loads the saved progress into GlobalVars, as a menu visit would hold it,
		// before the button acts on it; the second reloads whatever the button left in the prefs.
		GlobalVars.SetAllVars();

		// SendMessage calls OnClick with no hit test, so the button's position and collider play
		// no part here.
		DebugButton(button).SendMessage("OnClick");
		GlobalVars.SetAllVars();

		Assert.Equal(scrap, PlayerPrefsManager.GetVarsInt(Key(PrefsName.CURRENT_SCRAP)));
		Assert.Equal(hull, GlobalVars.itemLevel[ItemType.Hull]);
		Assert.Equal(laserAmmo, GlobalVars.ammoLaser);
		Assert.Equal(special, GlobalVars.specialActive);
		Assert.Equal(phases, GlobalVars.phasesUnlocked);
		Assert.Equal(highscore, PlayerPrefsManager.GetHighscore(0));
		Assert.Empty(Host.Exceptions);
	}

	static SpawnInfoEditor Editor()
	{
		Play.ToMenu();
		// A new GUID-named folder on each call, so a file saved by one test never exists when
		// another saves.
		Host.DataPath = Path.Combine(Path.GetTempPath(), "data-" + Guid.NewGuid());
		// Save writes here (sector.txt is checked in this folder), so the folder is made before
		// any save.
		Directory.CreateDirectory(Host.DataPath + "/Resources/SpawnInfo");
		return new GameObject("Spawn Info Editor", typeof(SpawnInfoEditor)).GetComponent<SpawnInfoEditor>();
	}

	static SpawnInfo[] Table(string name)
	{
		// One table with every nested part filled in, so the round trip covers nested arrays as
		// well as top-level fields; spawnPoints holds two null entries and only its length is
		// checked.
		return new[] { new SpawnInfo {
			name = name, minDistance = 10f, maxDistance = 20f,
			obstacleSequence = new ObstacleSequence { possibleLocations = new[] { 1f, 2f }, NormalObstacles = new[] { new NormalObstacle { name = "rock" } } },
			wormInterval = new WormInterval { spawnPoints = new WormSpawnPoint[2] },
			goldClusterSequences = new[] { new GoldClusterSequence { clusterShapes = new[] { "ring" } } } } };
	}

	[Fact]
	public void SpawnInfoEditorSavesItsTablesAndLoadsThemBack()
	{
		SpawnInfoEditor editor = Editor();
		editor.spawnInfo = Table("first");

		editor.Save("sector", false);
		// Cleared so that whatever Load brings back can only have come from the file.
		editor.spawnInfo = null;
		editor.Load("sector");

		Assert.True(File.Exists(Host.DataPath + "/Resources/SpawnInfo/sector.txt"));
		SpawnInfo info = Assert.Single(editor.spawnInfo);
		Assert.Equal("first", info.name);
		Assert.Equal(20f, info.maxDistance);
		Assert.Equal(new[] { 1f, 2f }, info.obstacleSequence.possibleLocations);
		Assert.Equal("rock", info.obstacleSequence.NormalObstacles[0].name);
		Assert.Equal(2, info.wormInterval.spawnPoints.Length);
		Assert.Equal("ring", info.goldClusterSequences[0].clusterShapes[0]);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void SaveReplacesAFileOnlyWithOverwriteAndABadFileLoadsNothing()
	{
		SpawnInfoEditor editor = Editor();
		// The editor reports its errors on the console, so output goes to this writer for the
		// asserts; the finally puts Console.Out back even when an assert fails.
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		try
		{
			editor.spawnInfo = Table("first");
			editor.Save("sector", false);
			editor.spawnInfo = Table("second");
			// The file already exists and overwrite is false, so the error is logged, and the Load
			// below still finds "first".
			editor.Save("sector", false);
			Assert.Contains("Error: File already exists", log.ToString());
			editor.Load("sector");
			Assert.Equal("first", editor.spawnInfo[0].name);

			editor.spawnInfo = Table("second");
			// With overwrite true the same file is replaced, so "second" loads back.
			editor.Save("sector", true);
			editor.spawnInfo = null;
			editor.Load("sector");
			Assert.Equal("second", editor.spawnInfo[0].name);

			// Text that is not a table: Load logs the exception and leaves spawnInfo as it was,
			// still "second".
			File.WriteAllText(Host.DataPath + "/Resources/SpawnInfo/bad.txt", "not a table");
			editor.Load("bad");
			Assert.Contains("Error: Exception when loading SpawnInfo", log.ToString());
			Assert.Equal("second", editor.spawnInfo[0].name);
		}
		finally
		{
			Console.SetOut(console);
		}
	}
}
