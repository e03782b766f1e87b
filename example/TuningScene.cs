// The first scene's tuning (see SceneSetup): the values the scene held on the root's EnemyStats
// and SpawnConsts, put there before their Awake runs, as a loaded scene's values are. The enemies
// are named as EnemyWaves and SpawnManager name them; EnemyStats' Awake builds the name lookup.
using UnityEngine;

public static partial class SceneSetup
{
	/// <summary>
	/// Fills the root's EnemyStats and SpawnConsts while Boot still holds the root inactive, so
	/// their Awake sees these tables. Enemies, drops, missiles, bombs and random spawns all refer
	/// to each other by the name strings set here, so a renamed entry must be renamed everywhere it
	/// is named.
	/// </summary>
	static void Tuning(GameObject root)
	{
		// The arrays are assigned as whole new arrays, replacing anything the component held
		// before.
		EnemyStats e = root.GetComponent<EnemyStats>();
		// A shorthand for the hover move pattern. Entries that omit movePattern keep whatever
		// default TransportHelicopter gives that field.
		const TransportHelicopterPattern hover = TransportHelicopterPattern.Hover;
		// Drop lists shared by several carriers. Each name is an entry defined further down: Basic
		// Infantry and Grey Infantry in e.infantry, Basic Tank and Grey Tank in e.tank, and Basic
		// Bomb in e.bomb.
		string[] troops = { "Basic Infantry", "Basic Tank" }, greyTroops = { "Grey Infantry", "Grey Tank" }, bombs = { "Basic Bomb" };
		// Fifteen transport helicopters. Each spawns at a height between spawnHeightMin and
		// spawnHeightMax, and those that carry troops set numberOfDrops, dropReload and a
		// dropDelayMin to dropDelayMax range. The Actionless one sets no drop fields and gets an
		// empty drop list. The Giant and Veteran ones are scaled by 1.5, and the veterans'
		// hitpoints climb 40, 50, 60, 70 as their drops rise from 6 to 10. Fields left out, such
		// as the powerup carrier's scrapReward, keep the type's defaults.
		e.transportHelicopter = new[] {
			new TransportHelicopter { name = "Basic Transport Helicopter", scrapReward = 5, hitpoints = 4, hitpointsPerLevel = 1, flySpeed = 100, spawnHeightMin = 450, spawnHeightMax = 650, numberOfDrops = 2, dropReload = 2f, dropDelayMin = 1f, dropDelayMax = 3f, enemiesDropped = troops },
			new TransportHelicopter { name = "Infantry Transport Helicopter", scrapReward = 5, hitpoints = 4, hitpointsPerLevel = 1, flySpeed = 100, spawnHeightMin = 450, spawnHeightMax = 650, numberOfDrops = 3, dropReload = 1f, dropDelayMin = 1f, dropDelayMax = 3f, enemiesDropped = new[] { "Basic Infantry" } },
			new TransportHelicopter { name = "Tank Transport Helicopter", scrapReward = 5, hitpoints = 6, hitpointsPerLevel = 1, flySpeed = 80, spawnHeightMin = 450, spawnHeightMax = 650, numberOfDrops = 1, dropReload = 2f, dropDelayMin = 1f, dropDelayMax = 3f, enemiesDropped = new[] { "Basic Tank" } },
			new TransportHelicopter { name = "Actionless Transport Helicopter", scrapReward = 5, hitpoints = 4, hitpointsPerLevel = 1, flySpeed = 120, spawnHeightMin = 450, spawnHeightMax = 650, enemiesDropped = new string[0] },
			new TransportHelicopter { name = "Bomber Transport Helicopter", scrapReward = 5, hitpoints = 6, hitpointsPerLevel = 1, flySpeed = 100, spawnHeightMin = 500, spawnHeightMax = 650, numberOfDrops = 3, dropReload = 1f, dropDelayMin = 1f, dropDelayMax = 2f, enemiesDropped = bombs },
			new TransportHelicopter { name = "Helicopter Bomber", enemySkin = EnemySkin.Grey, scrapReward = 10, hitpoints = 8, hitpointsPerLevel = 1, flySpeed = 100, spawnHeightMin = 500, spawnHeightMax = 650, movePattern = hover, numberOfDrops = 4, dropReload = 2f, dropDelayMin = 1f, dropDelayMax = 2f, enemiesDropped = bombs },
			new TransportHelicopter { name = "Grey Transport Helicopter", enemySkin = EnemySkin.Grey, scrapReward = 10, hitpoints = 6, hitpointsPerLevel = 1, flySpeed = 120, spawnHeightMin = 450, spawnHeightMax = 650, numberOfDrops = 3, dropReload = 1.5f, dropDelayMin = 1f, dropDelayMax = 3f, enemiesDropped = greyTroops },
			new TransportHelicopter { name = "Grey Infantry Transport Helicopter", enemySkin = EnemySkin.Grey, scrapReward = 10, hitpoints = 6, hitpointsPerLevel = 1, flySpeed = 120, spawnHeightMin = 450, spawnHeightMax = 650, numberOfDrops = 4, dropReload = 1f, dropDelayMin = 1f, dropDelayMax = 3f, enemiesDropped = new[] { "Grey Infantry" } },
			new TransportHelicopter { name = "Grey Tank Transport Helicopter", enemySkin = EnemySkin.Grey, scrapReward = 10, hitpoints = 8, hitpointsPerLevel = 1, flySpeed = 100, spawnHeightMin = 450, spawnHeightMax = 650, numberOfDrops = 2, dropReload = 2f, dropDelayMin = 1f, dropDelayMax = 3f, enemiesDropped = new[] { "Grey Tank" } },
			new TransportHelicopter { name = "Giant Transport Helicopter", size = 1.5f, scrapReward = 25, hitpoints = 20, hitpointsPerLevel = 2, flySpeed = 80, spawnHeightMin = 500, spawnHeightMax = 650, numberOfDrops = 4, dropReload = 1.5f, dropDelayMin = 1f, dropDelayMax = 2f, enemiesDropped = greyTroops },
			new TransportHelicopter { name = "Veteran Transport Helicopter", size = 1.5f, scrapReward = 50, hitpoints = 40, hitpointsPerLevel = 2, flySpeed = 100, spawnHeightMin = 550, spawnHeightMax = 650, movePattern = hover, numberOfDrops = 6, dropReload = 2f, dropDelayMin = 1f, dropDelayMax = 2f, enemiesDropped = troops },
			new TransportHelicopter { name = "Veteran Transport Helicopter 2", size = 1.5f, scrapReward = 50, hitpoints = 50, hitpointsPerLevel = 2, flySpeed = 100, spawnHeightMin = 550, spawnHeightMax = 650, movePattern = hover, numberOfDrops = 8, dropReload = 2f, dropDelayMin = 1f, dropDelayMax = 2f, enemiesDropped = troops },
			new TransportHelicopter { name = "Veteran Transport Helicopter 3", enemySkin = EnemySkin.Grey, size = 1.5f, scrapReward = 50, hitpoints = 60, hitpointsPerLevel = 2, flySpeed = 100, spawnHeightMin = 550, spawnHeightMax = 650, movePattern = hover, numberOfDrops = 8, dropReload = 1.5f, dropDelayMin = 1f, dropDelayMax = 2f, enemiesDropped = greyTroops },
			new TransportHelicopter { name = "Veteran Transport Helicopter 4", enemySkin = EnemySkin.Grey, size = 1.5f, scrapReward = 50, hitpoints = 70, hitpointsPerLevel = 2, flySpeed = 100, spawnHeightMin = 550, spawnHeightMax = 650, movePattern = hover, numberOfDrops = 10, dropReload = 1.5f, dropDelayMin = 1f, dropDelayMax = 2f, enemiesDropped = greyTroops },
			// The cargo carrier: its cargo is spawned with it, and a carrier drops nothing else.
			new TransportHelicopter { name = "Powerup Transport Helicopter", hitpoints = 4, hitpointsPerLevel = 1, flySpeed = 120, spawnHeightMin = 550, spawnHeightMax = 650, enemiesDropped = new[] { "Basic Cargo" } } };
		// Nine attack helicopters. Each missileType names an entry of e.smallMissile below, and
		// Grey skins fire Grey Missile. Firing is set by reloadSpeed, a pause of pauseTime after
		// pauseAfterNumberOfShots shots, and maximum speeds on each axis. The five veterans go
		// from 40 to 80 hitpoints in steps of 10, and the last one also cuts its pause from 3 to
		// 2.
		e.attackHelicopter = new[] {
			new AttackHelicopter { name = "Basic Attack Helicopter", scrapReward = 10, hitpoints = 8, hitpointsPerLevel = 1, missileType = "Basic Missile", maxAttackSpeedX = 150, maxAttackSpeedY = 80, reloadSpeed = 2f, pauseAfterNumberOfShots = 3, pauseTime = 3f },
			new AttackHelicopter { name = "Grey Attack Helicopter", enemySkin = EnemySkin.Grey, scrapReward = 15, hitpoints = 10, hitpointsPerLevel = 1, missileType = "Grey Missile", maxAttackSpeedX = 150, maxAttackSpeedY = 80, reloadSpeed = 2f, pauseAfterNumberOfShots = 3, pauseTime = 3f },
			new AttackHelicopter { name = "Giant Assault Helicopter", size = 1.5f, scrapReward = 25, hitpoints = 20, hitpointsPerLevel = 2, missileType = "Basic Missile", maxAttackSpeedX = 100, maxAttackSpeedY = 60, reloadSpeed = 1.5f, pauseAfterNumberOfShots = 4, pauseTime = 3f },
			new AttackHelicopter { name = "Grey Giant Assault Helicopter", enemySkin = EnemySkin.Grey, size = 1.5f, scrapReward = 30, hitpoints = 25, hitpointsPerLevel = 2, missileType = "Grey Missile", maxAttackSpeedX = 100, maxAttackSpeedY = 60, reloadSpeed = 1.5f, pauseAfterNumberOfShots = 4, pauseTime = 3f },
			new AttackHelicopter { name = "Helicopter Veteran 1", size = 1.5f, scrapReward = 50, hitpoints = 40, hitpointsPerLevel = 2, missileType = "Basic Missile", maxAttackSpeedX = 150, maxAttackSpeedY = 80, reloadSpeed = 1.5f, pauseAfterNumberOfShots = 4, pauseTime = 3f },
			new AttackHelicopter { name = "Helicopter Veteran 2", size = 1.5f, scrapReward = 50, hitpoints = 50, hitpointsPerLevel = 2, missileType = "Basic Missile", maxAttackSpeedX = 150, maxAttackSpeedY = 80, reloadSpeed = 1.5f, pauseAfterNumberOfShots = 5, pauseTime = 3f },
			new AttackHelicopter { name = "Helicopter Veteran 3", enemySkin = EnemySkin.Grey, size = 1.5f, scrapReward = 50, hitpoints = 60, hitpointsPerLevel = 2, missileType = "Grey Missile", maxAttackSpeedX = 150, maxAttackSpeedY = 80, reloadSpeed = 1f, pauseAfterNumberOfShots = 5, pauseTime = 3f },
			new AttackHelicopter { name = "Helicopter Veteran 4", enemySkin = EnemySkin.Grey, size = 1.5f, scrapReward = 50, hitpoints = 70, hitpointsPerLevel = 2, missileType = "Grey Missile", maxAttackSpeedX = 150, maxAttackSpeedY = 80, reloadSpeed = 1f, pauseAfterNumberOfShots = 6, pauseTime = 3f },
			new AttackHelicopter { name = "Helicopter Veteran 5", enemySkin = EnemySkin.Grey, size = 1.5f, scrapReward = 50, hitpoints = 80, hitpointsPerLevel = 2, missileType = "Grey Missile", maxAttackSpeedX = 150, maxAttackSpeedY = 80, reloadSpeed = 1f, pauseAfterNumberOfShots = 6, pauseTime = 2f } };
		// Six fighters. Each bombType names an entry of e.bomb. The Actionless fighter sets no
		// bombType, drop delays or bomb count, so those keep their defaults. Speedy Fighter flies
		// at 500 against the others' 300 or 250, and has a narrower drop delay of 0.5 to 1.
		e.fighter = new[] {
			new Fighter { name = "Basic Fighter", scrapReward = 5, hitpoints = 2, hitpointsPerLevel = 1, bombType = "Basic Bomb", flySpeed = 300, spawnHeightMin = 450, spawnHeightMax = 650, dropDelayMin = 0.5f, dropDelayMax = 1.5f, numberOfBombs = 1 },
			new Fighter { name = "Actionless Fighter", scrapReward = 5, hitpoints = 2, hitpointsPerLevel = 1, flySpeed = 300, spawnHeightMin = 450, spawnHeightMax = 650 },
			new Fighter { name = "Speedy Fighter", scrapReward = 10, hitpoints = 2, hitpointsPerLevel = 1, bombType = "Basic Bomb", flySpeed = 500, spawnHeightMin = 450, spawnHeightMax = 650, dropDelayMin = 0.5f, dropDelayMax = 1f, numberOfBombs = 1 },
			new Fighter { name = "Grey Fighter", enemySkin = EnemySkin.Grey, scrapReward = 10, hitpoints = 4, hitpointsPerLevel = 1, bombType = "Grey Bomb", flySpeed = 300, spawnHeightMin = 450, spawnHeightMax = 650, dropDelayMin = 0.5f, dropDelayMax = 1.5f, numberOfBombs = 1 },
			new Fighter { name = "Giant Fighter", size = 1.5f, scrapReward = 25, hitpoints = 12, hitpointsPerLevel = 2, bombType = "Basic Bomb", flySpeed = 250, spawnHeightMin = 450, spawnHeightMax = 650, dropDelayMin = 0.5f, dropDelayMax = 1.5f, numberOfBombs = 1 },
			new Fighter { name = "Grey Giant Fighter", enemySkin = EnemySkin.Grey, size = 1.5f, scrapReward = 30, hitpoints = 15, hitpointsPerLevel = 2, bombType = "Grey Bomb", flySpeed = 250, spawnHeightMin = 450, spawnHeightMax = 650, dropDelayMin = 0.5f, dropDelayMax = 1.5f, numberOfBombs = 1 } };
		// Four kamikazes, which set only reward, hitpoints, skin and size. The two Weak ones are
		// the entries the first two sectors' random tables pick.
		e.kamikaze = new[] {
			new Kamikaze { name = "Basic Kamikaze", scrapReward = 5, hitpoints = 3, hitpointsPerLevel = 1 },
			new Kamikaze { name = "Weak Kamikaze", scrapReward = 2, hitpoints = 1, hitpointsPerLevel = 1 },
			new Kamikaze { name = "Grey Weak Kamikaze", enemySkin = EnemySkin.Grey, scrapReward = 2, hitpoints = 1, hitpointsPerLevel = 1 },
			new Kamikaze { name = "Giant Kamikaze", size = 1.5f, scrapReward = 10, hitpoints = 8, hitpointsPerLevel = 2 } };
		// Ten artillery pieces, with the same firing fields as attack helicopters but no flight
		// speeds. Insane Artillery reloads fastest at 0.5, and the five veterans mirror the attack
		// helicopter veterans' hitpoints from 40 to 80.
		e.artillery = new[] {
			new Artillery { name = "Basic Artillery", scrapReward = 10, hitpoints = 6, hitpointsPerLevel = 1, missileType = "Basic Missile", reloadSpeed = 2f, pauseAfterNumberOfShots = 3, pauseTime = 4f },
			new Artillery { name = "Grey Artillery", enemySkin = EnemySkin.Grey, scrapReward = 15, hitpoints = 8, hitpointsPerLevel = 1, missileType = "Grey Missile", reloadSpeed = 2f, pauseAfterNumberOfShots = 3, pauseTime = 4f },
			new Artillery { name = "Giant Firecracker Artillery", size = 1.5f, scrapReward = 25, hitpoints = 20, hitpointsPerLevel = 2, missileType = "Basic Missile", reloadSpeed = 1f, pauseAfterNumberOfShots = 5, pauseTime = 4f },
			new Artillery { name = "Grey Giant Artillery", enemySkin = EnemySkin.Grey, size = 1.5f, scrapReward = 30, hitpoints = 25, hitpointsPerLevel = 2, missileType = "Grey Missile", reloadSpeed = 1.5f, pauseAfterNumberOfShots = 4, pauseTime = 4f },
			new Artillery { name = "Insane Artillery", enemySkin = EnemySkin.Grey, size = 1.5f, scrapReward = 50, hitpoints = 40, hitpointsPerLevel = 2, missileType = "Grey Missile", reloadSpeed = 0.5f, pauseAfterNumberOfShots = 6, pauseTime = 3f },
			new Artillery { name = "Veteran Artillery", size = 1.5f, scrapReward = 50, hitpoints = 40, hitpointsPerLevel = 2, missileType = "Basic Missile", reloadSpeed = 1.5f, pauseAfterNumberOfShots = 4, pauseTime = 3f },
			new Artillery { name = "Veteran Artillery 2", size = 1.5f, scrapReward = 50, hitpoints = 50, hitpointsPerLevel = 2, missileType = "Basic Missile", reloadSpeed = 1.5f, pauseAfterNumberOfShots = 5, pauseTime = 3f },
			new Artillery { name = "Veteran Artillery 3", enemySkin = EnemySkin.Grey, size = 1.5f, scrapReward = 50, hitpoints = 60, hitpointsPerLevel = 2, missileType = "Grey Missile", reloadSpeed = 1f, pauseAfterNumberOfShots = 5, pauseTime = 3f },
			new Artillery { name = "Veteran Artillery 4", enemySkin = EnemySkin.Grey, size = 1.5f, scrapReward = 50, hitpoints = 70, hitpointsPerLevel = 2, missileType = "Grey Missile", reloadSpeed = 1f, pauseAfterNumberOfShots = 6, pauseTime = 3f },
			new Artillery { name = "Veteran Artillery 5", enemySkin = EnemySkin.Grey, size = 1.5f, scrapReward = 50, hitpoints = 80, hitpointsPerLevel = 2, missileType = "Grey Missile", reloadSpeed = 1f, pauseAfterNumberOfShots = 6, pauseTime = 2f } };
		// The ground troops that the carriers' troops and greyTroops lists drop. glidingSpeed is
		// the only movement value they set.
		e.tank = new[] {
			new Tank { name = "Basic Tank", scrapReward = 5, hitpoints = 4, hitpointsPerLevel = 1, glidingSpeed = 30 },
			new Tank { name = "Grey Tank", enemySkin = EnemySkin.Grey, scrapReward = 10, hitpoints = 6, hitpointsPerLevel = 1, glidingSpeed = 30 } };
		e.infantry = new[] {
			new Infantry { name = "Basic Infantry", scrapReward = 2, hitpoints = 1, hitpointsPerLevel = 1, glidingSpeed = 20 },
			new Infantry { name = "Grey Infantry", enemySkin = EnemySkin.Grey, scrapReward = 5, hitpoints = 2, hitpointsPerLevel = 1, glidingSpeed = 20 } };
		// The bombs named by bombType and by the bomber carriers' drop list. Each starts at
		// flySpeed, with flySpeedPerLevel and turningSpeed beside it, and Grey Bomb is faster with
		// 2 hitpoints.
		e.bomb = new[] {
			new Bomb { name = "Basic Bomb", hitpoints = 1, flySpeed = 200, flySpeedPerLevel = 5, turningSpeed = 60 },
			new Bomb { name = "Grey Bomb", enemySkin = EnemySkin.Grey, hitpoints = 2, flySpeed = 250, flySpeedPerLevel = 5, turningSpeed = 60 } };
		// The missiles named by missileType. Grey Missile turns at 80 against Basic Missile's 60.
		e.smallMissile = new[] {
			new SmallMissile { name = "Basic Missile", hitpoints = 1, flySpeed = 200, flySpeedPerLevel = 5, turningSpeed = 60 },
			new SmallMissile { name = "Grey Missile", enemySkin = EnemySkin.Grey, hitpoints = 2, flySpeed = 250, flySpeedPerLevel = 5, turningSpeed = 80 } };
		// The one cargo entry, named only by the Powerup Transport Helicopter's drop list.
		e.cargo = new[] { new Cargo { name = "Basic Cargo", scrapReward = 10, hitpoints = 2 } };
		e.parachute = new[] { new Parachute { name = "Basic Parachute", hitpoints = 1 } };

		// A level is random spawns for randomWaveTime seconds, one event wave, then the wait after it.
		SpawnConsts s = root.GetComponent<SpawnConsts>();
		// Bonus drop timing, in seconds: a base of 40 with up to 20 added at random. By the field
		// names, it shortens by 2 per spawn down to a floor of 20, which ten spawns reach, since
		// 40 - 10 × 2 = 20.
		s.bonusDropSpawnTime = 40f;
		s.bonusDropSpawnAddedRandomTime = 20f;
		s.bonusDropSpawnTimeDecreasePerSpawn = 2f;
		s.bonusDropSpawnMinimumTime = 20f;
		// One random table a sector; survival plays ten levels past the last phase on the last one.
		RandomSpawnEnemies[][] sectors = {
			new[] { Pick("Basic Transport Helicopter", 3), Pick("Infantry Transport Helicopter", 2), Pick("Tank Transport Helicopter", 1),
				Pick("Basic Fighter", 2), Pick("Weak Kamikaze", 2), Pick("Basic Artillery", 1) },
			new[] { Pick("Grey Transport Helicopter", 3), Pick("Grey Infantry Transport Helicopter", 2), Pick("Grey Tank Transport Helicopter", 1),
				Pick("Grey Fighter", 2), Pick("Grey Weak Kamikaze", 2), Pick("Grey Artillery", 1), Pick("Basic Attack Helicopter", 1) },
			new[] { Pick("Giant Transport Helicopter", 2), Pick("Grey Transport Helicopter", 2), Pick("Speedy Fighter", 2), Pick("Grey Giant Fighter", 1),
				Pick("Giant Kamikaze", 1), Pick("Grey Giant Artillery", 1), Pick("Grey Attack Helicopter", 1) } };
		// The last row's second column of phaseLevels, plus 11, gives the number of level slots,
		// so indices run from 0 to that value plus 10. For example, if the last row ends at 26,
		// there are 37 slots, numbered 0 to 36. Event waves that end at levels - 1 stay available
		// through the last slot.
		int levels = GlobalVars.phaseLevels[GlobalVars.phaseLevels.GetLength(0) - 1, 1] + 11;
		// Both per-level arrays have the same length and are indexed by the same level number.
		s.spawnTimes = new SpawnTimes[levels];
		s.randomSpawnWaves = new RandomSpawnWaves[levels];
		for (int level = 0; level < levels; level++)
		{
			// The spawn delay shrinks by 0.05 a level: level 0 gives 3, level 20 gives 2, and
			// level 36 gives 1.2. The random extra delay of 2 and the 30-second random phase stay
			// the same at every level.
			s.spawnTimes[level] = new SpawnTimes { spawnDelay = 3f - level * 0.05f, addedRandomSpawnDelay = 2f, randomWaveTime = 30f };
			// Integer division picks the sector table, capped at the third. Levels 0 to 8 use the
			// first table, 9 to 17 the second, and every level from 18 on the third; level 25, for
			// example, gives 25 / 9 = 2.
			s.randomSpawnWaves[level] = new RandomSpawnWaves { randomSpawnEnemies = sectors[System.Math.Min(level / 9, 2)] };
		}
		// Each family's waves grow harder level band by level band; the veterans come one at a time.
		s.eventWaves = new[] {
			Wave("Kamikaze Rush", 0, 5), Wave("Kamikaze Swarm", 3, 8), Wave("Kamikaze Legion", 9, 14),
			Wave("Kamikaze Escadrille", 12, 17), Wave("Kamikaze Armada", 18, 23), Wave("Kamikaze Insanity", 21, levels - 1),
			Wave("Lettuce Z-67 Spawner", 2, 5), Wave("Melon R4X Hopper", 5, 8), Wave("Tomato R-3 Rager", 8, 11),
			Wave("Melon R5X Hopper", 11, 14), Wave("Tomato R-4 Rager", 14, 17), Wave("Lettuce and Melon Salad", 17, 20),
			Wave("Lettuce and Tomato Sandwich", 20, 23), Wave("Melon and Tomato Juice", 23, 26), Wave("The Ultimate Force", 26, levels - 1),
			Wave("Air Strike", 0, 5), Wave("Air Bombardment", 3, 8), Wave("Air Destruction", 9, 14),
			Wave("Air Calamity", 12, 17), Wave("Air Catastrophe", 18, 23), Wave("Air Insanity", 21, levels - 1),
			Wave("Artillery Drive By", 0, 5), Wave("Artillery Corps", 3, 8), Wave("Artillery Army", 9, 14),
			Wave("Artillery Platoon", 12, 17), Wave("Artillery Battalion", 18, 23), Wave("Artillery Insanity", 21, levels - 1),
			Wave("Band of Brothers", 0, 8), Wave("Bandit Brothers", 6, 14), Wave("Wright Brothers", 12, 23), Wave("Roger Ram Jet", 0, levels - 1),
			Wave("Snake Formation", 0, 5), Wave("Adder Formation", 3, 8), Wave("Viper Formation", 9, 14),
			Wave("Mamba Formation", 12, 17), Wave("Cobra Formation", 18, 23), Wave("Insanity Formation", 21, levels - 1),
			Wave("Trips Attack", 0, 5), Wave("Two Pair Attack", 3, 8), Wave("Flush Attack", 9, 14),
			Wave("Straight Flush Attack", 12, 17), Wave("Full House Attack", 18, 23), Wave("Insanity Attack", 21, levels - 1),
			Wave("Ground cover", 12, 23), Wave("Silver Blitz", 0, 5), Wave("Platinum Blitz", 3, 8), Wave("Gold Blitz", 9, 14),
			Wave("Rhodium Blitz", 12, 17), Wave("Iridium Blitz", 18, 23), Wave("Insanity Blitz", 21, levels - 1),
			Wave("Sergeant Force", 0, 5), Wave("Lieutenant Force", 3, 8), Wave("Private Force", 9, 14),
			Wave("Corporal Force", 12, 17), Wave("Major Force", 18, 23), Wave("Insanity Force", 21, levels - 1),
			Wave("Giant Raid", 9, 14), Wave("Giant Assault", 12, 17), Wave("Giant Onslaught", 15, 20),
			Wave("Giant Skirmish", 18, 23), Wave("Giant Annihilation", 21, 26), Wave("Giant Insanity", 24, levels - 1) };
	}

	/// <summary>
	/// Pairs a name from the tables above with its spawnChance. In the first sector, for example,
	/// Basic Transport Helicopter has 3 against Tank Transport Helicopter's 1.
	/// </summary>
	static RandomSpawnEnemies Pick(string name, int chance) { return new RandomSpawnEnemies { name = name, spawnChance = chance }; }

	/// <summary>
	/// Every event wave gets chance 1, so waves differ only by their level range, given in the same
	/// level indices as spawnTimes.
	/// </summary>
	static EventWaves Wave(string name, int minimumLevel, int maximumLevel) { return new EventWaves { name = name, minimumLevel = minimumLevel, maximumLevel = maximumLevel, chance = 1 }; }
}
