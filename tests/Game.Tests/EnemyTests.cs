using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	/// <summary>A small spawn and enemy tuning of the tests' own, in place of the one the game
	/// ships, named as EnemyWaves and SpawnManager name them; EnemyStats' own Awake builds the name
	/// lookup.</summary>
	static void Tuning()
	{
		EnemyStats e = Constants.Enemy;
		e.transportHelicopter = new[] {
			new TransportHelicopter { name = "Basic Transport Helicopter", hitpoints = 8, hitpointsPerLevel = 1, flySpeed = 100, spawnHeightMin = 500, spawnHeightMax = 600, numberOfDrops = 3, dropReload = 0.5f, dropDelayMin = 0.5f, dropDelayMax = 1f, enemiesDropped = new[] { "Basic Infantry", "Basic Tank" } },
			new TransportHelicopter { name = "Powerup Transport Helicopter", hitpoints = 5, flySpeed = 120, spawnHeightMin = 550, spawnHeightMax = 600, enemiesDropped = new string[0] },
			new TransportHelicopter { name = "Leveled Transport Helicopter", hitpoints = 8, flySpeed = 100, spawnHeightMin = 500, spawnHeightMax = 600, numberOfDrops = 1, numberOfDropsPerLevel = 1, dropReload = 0.3f, dropDelayMin = 0.2f, dropDelayMax = 0.3f, enemiesDropped = new[] { "Basic Infantry" } } };
		e.attackHelicopter = new[] {
			new AttackHelicopter { name = "Giant Assault Helicopter", hitpoints = 10, missileType = "Basic Missile", maxAttackSpeedX = 200, maxAttackSpeedY = 100, reloadSpeed = 1f },
			new AttackHelicopter { name = "Leveled Assault Helicopter", hitpoints = 10, missileType = "Basic Missile", maxAttackSpeedX = 200, maxAttackSpeedY = 100, reloadSpeed = 0.3f, pauseAfterNumberOfShots = 1, pauseAfterNumberOfShotsPerLevel = 1, pauseTime = 1000f } };
		e.fighter = new[] {
			new Fighter { name = "Basic Fighter", hitpoints = 2, bombType = "Basic Bomb", flySpeed = 300, spawnHeightMin = 400, spawnHeightMax = 600, dropDelayMin = 0.5f, dropDelayMax = 1f, numberOfBombs = 1 },
			new Fighter { name = "Grey Fighter", hitpoints = 2, bombType = "Basic Bomb", flySpeed = 300, spawnHeightMin = 400, spawnHeightMax = 600, dropDelayMin = 0.5f, dropDelayMax = 1f, numberOfBombs = 1 },
			new Fighter { name = "Actionless Fighter", hitpoints = 7, hitpointsPerLevel = 2, flySpeed = 300, spawnHeightMin = 400, spawnHeightMax = 600 } };
		e.kamikaze = new[] { new Kamikaze { name = "Grey Weak Kamikaze", hitpoints = 1 } };
		e.artillery = new[] {
			new Artillery { name = "Grey Artillery", hitpoints = 12, missileType = "Basic Missile", reloadSpeed = 1f },
			new Artillery { name = "Basic Artillery", hitpoints = 12, missileType = "Basic Missile", reloadSpeed = 1f } };
		e.tank = new[] { new Tank { name = "Basic Tank", hitpoints = 4, glidingSpeed = 20 } };
		e.infantry = new[] { new Infantry { name = "Basic Infantry", hitpoints = 4, glidingSpeed = 20 } };
		e.bomb = new[] { new Bomb { name = "Basic Bomb", hitpoints = 1, flySpeed = 200, turningSpeed = 90 } };
		e.smallMissile = new[] { new SmallMissile { name = "Basic Missile", hitpoints = 1, flySpeed = 200, turningSpeed = 60 } };
		e.cargo = new[] { new Cargo { name = "Basic Cargo", hitpoints = 2 } };
		e.parachute = new[] { new Parachute { name = "Basic Parachute", hitpoints = 1 } };
		e.stringEnemyType.Clear();
		typeof(EnemyStats).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(e, null);

		SpawnConsts s = Constants.Spawn;
		s.spawnTimes = new[] { new SpawnTimes { spawnDelay = 1.5f, addedRandomSpawnDelay = 0.5f, randomWaveTime = 4f } };
		s.bonusDropSpawnTime = 3f;
		s.bonusDropSpawnMinimumTime = 3f;
		s.bonusDropSpawnAddedRandomTime = s.bonusDropSpawnTimeDecreasePerSpawn = 0f;
		s.randomSpawnWaves = new RandomSpawnWaves[28];
		for (int i = 0; i < s.randomSpawnWaves.Length; i++)
			s.randomSpawnWaves[i] = new RandomSpawnWaves { randomSpawnEnemies = new[] {
				new RandomSpawnEnemies { name = "Basic Transport Helicopter", spawnChance = 3 },
				new RandomSpawnEnemies { name = "Basic Fighter", spawnChance = 1 },
				new RandomSpawnEnemies { name = "Grey Weak Kamikaze", spawnChance = 1 } } };
		s.eventWaves = new[] {
			new EventWaves { name = "Artillery Drive By", minimumLevel = 0, maximumLevel = 2, chance = 1 },
			new EventWaves { name = "Air Bombardment", minimumLevel = 0, maximumLevel = 2, chance = 1 } };
	}

	static IEnumerable<EnemyEntity> Enemies { get { return Managers.Gameplay.enemy.Where(e => e != null); } }

	/// <summary>For the coming frame the player aims the pad's right stick at the nearest enemy on
	/// screen (the cargo carriers too, or not), or lets go (null).</summary>
	static void Aim(bool? carriers)
	{
		Vector3 turret = GameObject.Find("Player Vehicle/Bottom/Center/Basic Turret").transform.position;
		EnemyEntity target = carriers == null ? null : Enemies.Where(e => e.getState() != "dying" && e.transform.position.x < GlobalVars.screenWidth
			&& (carriers.Value || e.name != "Powerup Transport Helicopter" && e.GetEnemyType() != EnemyType.Cargo))
			.OrderBy(e => Vector3.Distance(e.transform.position, turret)).FirstOrDefault();
		Vector3 aim = target == null ? Vector3.zero : (target.transform.position - turret).normalized;
		Host.SetAxis("Pad Axis 4", aim.x);
		Host.SetAxis("Pad Axis 5", aim.y);
	}

	[Fact]
	public void APhaseRunBringsEveryEnemyKindAndEndsWhenTheTankLeavesAfterThePhase()
	{
		Run.Start(0, 0, () =>
		{
			UnityEngine.Random.seed = 3;
			Tuning();
			Run.Save(PrefsName.TURRET_LEVEL, 3);
			Run.Save(PrefsName.HULL_LEVEL, 3);
			Run.Save(PrefsName.CANNON_LEVEL, 1);
			Run.Save(PrefsName.CANNON_AMMO, 1f);
		});
		var spawnedAt = new Dictionary<EnemyEntity, Vector3>();
		var moved = new Dictionary<EnemyType, bool>();
		var messages = new List<PopupMessageData>();
		var queued = new List<PopupMessageData>();
		Func<bool> watch = () =>
		{
			foreach (EnemyEntity e in Enemies)
			{
				if (!spawnedAt.ContainsKey(e)) spawnedAt[e] = e.transform.position;
				moved[e.GetEnemyType()] = (moved.ContainsKey(e.GetEnemyType()) && moved[e.GetEnemyType()]) || e.transform.position != spawnedAt[e];
			}
			// The popup takes messages off the front of the queue; the game adds them at its end.
			int shown = 0;
			while (!queued.Skip(shown).SequenceEqual(Managers.Interface.queuedMessages.Take(queued.Count - shown))) shown++;
			messages.AddRange(Managers.Interface.queuedMessages.Skip(queued.Count - shown));
			queued = Managers.Interface.queuedMessages.ToList();
			return false;
		};

		// Unarmed, the tank takes a hit.
		Play.Until(() => watch() || GlobalVars.playerHitpoints < 6, 60f);

		// The player shoots all but the cargo carriers until one is overhead: the super cannon's
		// blast lands on every enemy after its own delay, each dies once, the cargo drops a powerup.
		Play.Until(() => { Aim(false); return watch() || Enemies.Any(e => e.GetEnemyType() == EnemyType.Cargo && e.transform.position.x < GlobalVars.screenWidth); }, 60f);
		Aim(null);
		List<EnemyEntity> field = Enemies.ToList();
		int kills = PlayerPrefsManager.kills;
		Play.Click(Run.Ui("Controls/Super Cannon"), Play.UICamera);
		Host.Run(1.5f);
		Assert.All(field, e => Assert.True(e == null || e.getState() == "dying"));
		Assert.True(PlayerPrefsManager.kills > kills);
		Assert.NotNull(UnityEngine.Object.FindObjectOfType(typeof(Powerup)));
		Assert.Equal(GlobalVars.phaseLevels[0, 0], GlobalVars.level);

		// Then the player shoots whatever comes nearest through the event waves until the phase completes.
		Play.Until(() => { Aim(true); return watch() || Managers.Gameplay.victoryAchieved; }, 200f);
		Aim(null);
		Assert.Equal(GlobalVars.phaseLevels[0, 1], GlobalVars.level);
		// Each level: the random picks, an event wave (never the same twice running), the wait.
		string[] texts = messages.Select(m => m.text).ToArray();
		string[] waves = texts.Where(t => t == "ARTILLERY DRIVE BY" || t == "AIR BOMBARDMENT").ToArray();
		Assert.NotEqual(waves[0], waves[1]);
		Assert.Equal(new[] { waves[0], waves[1], waves[0] }, waves);
		Assert.Equal(new[] { "WAVE COMPLETED", "WAVE COMPLETED", "PHASE COMPLETED" }, texts.Where(t => t.EndsWith("COMPLETED")));
		Assert.Equal(1, GlobalVars.phasesUnlocked);
		Assert.Equal(1, PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.PHASES_UNLOCKED]));
		foreach (EnemyType kind in Enum.GetValues(typeof(EnemyType)))
			if (kind != EnemyType.Unused) Assert.True(moved.ContainsKey(kind) && moved[kind], kind + " came and moved");

		// The tank drives off the edge: the run ends once and the victory level loads.
		Play.Until(() => Managers.Game.State is VictoryState, 10f);
		Assert.Equal((int)Scene.victory, Application.loadedLevel);
		// The powerups' scrap is saved once (the score stays under the first bonus threshold).
		Assert.True(GlobalVars.scrapMetal > 0);
		Assert.Equal(GlobalVars.scrapMetal, PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.CURRENT_SCRAP]));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void OnTheShippedTuningAPlayerWhoKeepsFiringCompletesThePhase()
	{
		Run.Start(0, 0, () => UnityEngine.Random.seed = 1, false);
		var kinds = new HashSet<EnemyType>();
		var texts = new HashSet<string>();
		Play.Until(() =>
		{
			Aim(true);
			kinds.UnionWith(Enemies.Select(e => e.GetEnemyType()));
			texts.UnionWith(Managers.Interface.queuedMessages.Select(m => m.text));
			return Managers.Gameplay.victoryAchieved;
		}, 300f);
		Assert.True(kinds.Count >= 5, string.Join(", ", kinds));
		Assert.Contains(Constants.Spawn.eventWaves, w => texts.Contains(w.name.ToUpper()));
		Assert.Contains("PHASE COMPLETED", texts);
		Assert.Equal(1, PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.PHASES_UNLOCKED]));
		Assert.Empty(Host.Exceptions);
	}

	[Theory]
	[InlineData(0, 0, 1)] // the newest phase completes and unlocks the next
	[InlineData(0, 1, 1)] // replaying an old phase unlocks nothing
	[InlineData(3, 3, 3)] // survival has no end level and keeps cycling
	public void APhaseCompletesAtItsEndLevelAndUnlocksTheNextOnlyWhenItWasTheNewest(int button, int unlocked, int unlockedAfter)
	{
		Run.Start(0, button, () =>
		{
			Run.Save(PrefsName.PHASES_UNLOCKED, unlocked);
			Constants.Spawn.spawnTimes[0].randomWaveTime = 0.5f;
		});

		Play.Until(() => Managers.Gameplay.victoryAchieved || GlobalVars.level > GlobalVars.phaseLevels[0, 1], 10f);
		int level = GlobalVars.level;
		Assert.Equal(GlobalVars.phaseLevels[0, 1] + (button < 3 ? 0 : 1), level);
		// A completed phase advances no more; survival goes on.
		Host.Run(2f);
		Assert.Equal(button < 3, Managers.Gameplay.victoryAchieved);
		Assert.Equal(button < 3, GlobalVars.level == level);
		Assert.Equal(unlockedAfter, GlobalVars.phasesUnlocked);
		Assert.Equal(unlockedAfter, PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.PHASES_UNLOCKED]));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void FinishingTheFirstSectorsLastPhaseOpensTheNextZoneAndHeroIsReportedAtTheRunsEnd()
	{
		Run.Start(0, 2, () =>
		{
			Run.Save(PrefsName.PHASES_UNLOCKED, 2);
			Constants.Spawn.spawnTimes[0].randomWaveTime = 0.5f;
		});

		Play.Until(() => Managers.Gameplay.victoryAchieved, 10f);
		Assert.Contains(Managers.Interface.queuedMessages, m => m.text == "NEXT ZONE UNLOCKED");
		Play.Until(() => Managers.Game.State is VictoryState, 10f);
		Assert.Equal(1, PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.ZONES_UNLOCKED]));
		Assert.Equal(100f, PlayerPrefsManager.gameCenter.achievements[PlayerPrefsManager.identifiers[Achievement.HERO]]);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheRandomPickNeverSpawnsAZeroChanceEntryAndEachNameGetsItsOwnStatsAtTheLevel()
	{
		// Phase 1 starts at level 3; the fighter is the third of its array, after entries of other kinds.
		Run.Start(0, 1, () =>
		{
			Run.Save(PrefsName.PHASES_UNLOCKED, 1);
			Tuning();
			Constants.Spawn.spawnTimes = new[] { new SpawnTimes { spawnDelay = 0.2f, randomWaveTime = 1000f } };
			Constants.Spawn.bonusDropSpawnTime = Constants.Spawn.bonusDropSpawnMinimumTime = 1000f;
			foreach (RandomSpawnWaves wave in Constants.Spawn.randomSpawnWaves)
				wave.randomSpawnEnemies = new[] {
					new RandomSpawnEnemies { name = "Basic Fighter", spawnChance = 0 },
					new RandomSpawnEnemies { name = "Actionless Fighter", spawnChance = 2 },
					new RandomSpawnEnemies { name = "Grey Weak Kamikaze", spawnChance = 0 } };
		});

		var seen = new HashSet<EnemyEntity>();
		Play.Until(() =>
		{
			foreach (EnemyEntity e in Enemies.Where(seen.Add))
			{
				Assert.IsType<EnemyFighter>(e);
				Assert.Equal("Actionless Fighter", e.name);
				Assert.Equal(7 + 2 * 3, e.getHitpoints());
				Assert.Equal("entering", e.getState());
			}
			return seen.Count >= 30;
		}, 20f);
		Assert.Empty(Host.Exceptions);
	}

	/// <summary>The tests' tuning, with no carriers and no random pick but the first, which places
	/// the named enemy.</summary>
	static void OnlyOnePick(string name)
	{
		Tuning();
		Constants.Spawn.spawnTimes = new[] { new SpawnTimes { spawnDelay = 1000f, randomWaveTime = 1000f } };
		Constants.Spawn.bonusDropSpawnTime = Constants.Spawn.bonusDropSpawnMinimumTime = 1000f;
		foreach (RandomSpawnWaves wave in Constants.Spawn.randomSpawnWaves)
			wave.randomSpawnEnemies = new[] { new RandomSpawnEnemies { name = name, spawnChance = 1 } };
	}

	[Theory]
	[InlineData("Leveled Transport Helicopter", EnemyType.Infantry)] // its drops
	[InlineData("Leveled Assault Helicopter", EnemyType.MissileSmall)] // its shots before the pause
	public void AtLevelThreeAHelicopterDropsOrFiresItsCountPlusThreeTimesThePerLevelCount(string helicopter, EnemyType spawned)
	{
		// Phase 1 starts at level 3; the one random pick is the helicopter (the seed sends it left):
		// 1 + 1 per level gives 4.
		Run.Start(0, 1, () =>
		{
			UnityEngine.Random.seed = 2;
			Run.Save(PrefsName.PHASES_UNLOCKED, 1);
			OnlyOnePick(helicopter);
		});

		var seen = new HashSet<EnemyEntity>();
		float end = Time.time + 10f;
		Play.Until(() => { seen.UnionWith(Enemies.Where(e => e.GetEnemyType() == spawned)); return Time.time > end; }, 11f);
		Assert.Single(Enemies, e => e.name == helicopter);
		Assert.Equal(4, seen.Count);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AHitEnemyFlashesWhiteAndEachPartGetsItsOwnMaterialBack()
	{
		Run.Start(0, 0, () =>
		{
			OnlyOnePick("Giant Assault Helicopter");
			// Its body and wreck are drawn with materials of their own (a skin other than grey keeps them).
			EnemyEntity prefab = ((GameObject)Resources.Load("Enemy/Enemy Assault Helicopter")).GetComponent<EnemyEntity>();
			prefab.operationalObject.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "Body" };
			prefab.destroyedObject.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "Wreck" };
		});

		Play.Until(() => Enemies.Any(), 5f);
		EnemyEntity helicopter = Enemies.Single();
		Renderer[] parts = helicopter.GetComponentsInChildren<Renderer>(true);
		Play.Until(() => { Aim(false); return helicopter.getHitpoints() < 10; }, 10f);
		Aim(null);
		Assert.DoesNotContain(parts, p => p.sharedMaterial.name == "Body" || p.sharedMaterial.name == "Wreck");
		Host.Run(1f);
		Assert.Equal(new[] { "Body", "Wreck" }, parts.Select(p => p.sharedMaterial.name));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void SurvivalPlaysOnPastTheRandomTablesLastRow()
	{
		// The quiet tuning with one row in each table, a pick every 0.2 s and a level every 0.5 s
		// or so; the picks start after 2 s.
		Run.Start(0, 3, () =>
		{
			Run.Save(PrefsName.PHASES_UNLOCKED, 3);
			Constants.Spawn.spawnTimes[0].spawnDelay = 0.2f;
			Constants.Spawn.spawnTimes[0].randomWaveTime = 0.5f;
			Constants.Spawn.randomSpawnWaves = new[] { Constants.Spawn.randomSpawnWaves[0] };
		});

		Play.Until(() => GlobalVars.level >= 8, 10f);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AKillIsCountedOnceHoweverManyHitsArrive()
	{
		Run.Start(0, 0, () =>
		{
			Tuning();
			Constants.Spawn.spawnTimes = new[] { new SpawnTimes { spawnDelay = 1000f, randomWaveTime = 1000f } };
			Constants.Spawn.bonusDropSpawnTime = Constants.Spawn.bonusDropSpawnMinimumTime = 1f;
		});
		Play.Until(() => Enemies.Any(e => e.GetEnemyType() == EnemyType.Cargo && e.transform.position.x < GlobalVars.screenWidth), 20f);
		EnemyEntity cargo = Enemies.First(e => e.GetEnemyType() == EnemyType.Cargo && e.transform.position.x < GlobalVars.screenWidth);
		EnemyEntity carrier = cargo.transform.parent.GetComponent<EnemyEntity>();
		var powerups = (System.Collections.IList)typeof(GameplayManager).GetField("powerup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Managers.Gameplay);

		// A burst of shots in one frame and a blast landing later, on the cargo, then on its carrier.
		int kills = PlayerPrefsManager.kills, flakKills = PlayerPrefsManager.flakKills, kill = 0;
		foreach (EnemyEntity target in new[] { cargo, carrier })
		{
			target.SetDelayedDamage(50f, 0.2f, ProjectileType.Cannon);
			target.lastHitByWeapon = ProjectileType.Flak;
			for (int i = 0; i < 3; i++) target.enemyHit(10f);
			Host.Run(0.5f);
			kill++;
			Assert.Equal(kills + kill, PlayerPrefsManager.kills);
			Assert.Equal(flakKills + kill, PlayerPrefsManager.flakKills);
			Assert.Equal(10 * kill, Managers.Score.currentScore);
			Assert.Single(powerups);
		}
		// The carrier crashes to the ground and is gone, counted no more.
		Play.Until(() => carrier == null, 10f);
		Assert.Equal(kills + 2, PlayerPrefsManager.kills);
		Assert.Empty(Host.Exceptions);
	}
}
