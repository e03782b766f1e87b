using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>Starts a run as a player does: from the main menu, through what the garage saved, to
/// the level select's button for (sector, button).</summary>
public static class Run
{
	/// <summary>Boots to the menu, gives spawning its quiet tuning (unless `quiet` is false: the
	/// tuning the game ships), runs `prepare` (save the garage's choices and the progress with
	/// Save, or set other tuning), taps PLAY and then the level select's button (phase 0-2 of the
	/// sector, 3 survival; it must be unlocked). Returns after the run's first frame of
	/// GameplayState.</summary>
	public static void Start(int sector = 0, int button = 0, Action prepare = null, bool quiet = true)
	{
		Play.ToMenu();
		if (quiet) QuietSpawns();
		if (prepare != null) prepare();
		Play.Click(Ui("Panel/PLAY"), Play.UICamera);
		Play.Until(() => Managers.Game.State is LevelSelectState, 10f);
		Play.Click(LevelButton(sector, button), Play.UICamera);
		Play.Until(() => Managers.Game.State is GameplayState, 5f);
		Host.Frame();
	}

	/// <summary>The level select's button: phase 0-2 of the sector, 3 survival.</summary>
	public static GameObject LevelButton(int sector, int button)
	{
		LevelSelectItem item = Ui("Panel/Grid/Sector " + (sector + 1)).GetComponent<LevelSelectItem>();
		return button < 3 ? item.smallButtons[button] : item.survivalButton;
	}

	/// <summary>Saves a value under a PrefsName as the garage does (levels and flags as ints, ammo
	/// as floats, the special weapon as its name).</summary>
	public static void Save(PrefsName name, object value)
	{
		string key = PlayerPrefsManager.prefsNames[name];
		if (value is int) PlayerPrefsManager.SaveVars(key, (int)value, false);
		else if (value is float) PlayerPrefsManager.SaveVars(key, (float)value);
		else PlayerPrefsManager.SaveVars(key, value.ToString());
	}

	/// <summary>Spawn tuning for tests of other parts, in place of the one the game ships. It spawns
	/// nothing: a spawn delay and wave time no run reaches, a carrier every 1000 s, no event waves,
	/// and for every level a random table of one ground tank, a type that random spawning does not
	/// place.</summary>
	public static void QuietSpawns()
	{
		SpawnConsts spawn = Constants.Spawn;
		spawn.spawnTimes = new[] { new SpawnTimes { spawnDelay = 1000f, randomWaveTime = 1000f } };
		spawn.bonusDropSpawnTime = 1000f;
		spawn.bonusDropSpawnMinimumTime = 1000f;
		spawn.eventWaves = new EventWaves[0];
		spawn.randomSpawnWaves = new RandomSpawnWaves[GlobalVars.phaseLevels[GlobalVars.phaseLevels.GetLength(0) - 1, 1] + 1];
		for (int i = 0; i < spawn.randomSpawnWaves.Length; i++)
			spawn.randomSpawnWaves[i] = new RandomSpawnWaves { randomSpawnEnemies = new[] { new RandomSpawnEnemies { name = "Idle Tank", spawnChance = 1 } } };
		Constants.Enemy.tank = new[] { new Tank { name = "Idle Tank" } };
		Constants.Enemy.stringEnemyType["Idle Tank"] = new EnemyArrayData(EnemyType.Tank, 0);
	}

	/// <summary>Shots of a type in flight (GameplayManager's live list).</summary>
	public static int Live(ProjectileType type)
	{
		var live = (Dictionary<ProjectileType, List<PlayerProjectile>>)typeof(GameplayManager)
			.GetField("projectile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Managers.Gameplay);
		List<PlayerProjectile> list;
		return live.TryGetValue(type, out list) ? list.Count : 0;
	}

	public static GameObject Ui(string path) { return GameObject.Find("UI Root (2D)/Camera/Anchor/" + path); }

	/// <summary>A touch of the finger at the screen point, in the given phase, for the next frame.</summary>
	public static Touch Finger(int id, Vector2 pos, TouchPhase phase) { return new Touch { fingerId = id, position = pos, phase = phase }; }
}
