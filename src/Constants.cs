/*
 * Holds the game's tunable data. Serializable records, one class per enemy kind, are filled in as
 * arrays on EnemyStats in the Unity inspector, and spawn pacing lives on SpawnConsts. Constants
 * exposes both components through static properties. EnemyStats.Awake indexes every record by name
 * into a lookup that gives its EnemyType and its index in that kind's array. Each enemy record
 * starts with the same fields (name, size, skin, scrap reward, hitpoints, hitpoints per level),
 * and the rest vary by kind.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class AttackHelicopter
{
	/// <summary>
	/// name is the key in EnemyStats.stringEnemyType, so it must be unique across all enemy arrays,
	/// not just within this kind.
	/// </summary>
	public string name;
	public float size;
	public EnemySkin enemySkin;
	public int scrapReward;
	public int hitpoints;
	public int hitpointsPerLevel;
	public string missileType;
	public float maxAttackSpeedX;
	public float maxAttackSpeedY;
	public float reloadSpeed;
	public int pauseAfterNumberOfShots;
	public int pauseAfterNumberOfShotsPerLevel;
	public float pauseTime;
}
[Serializable]
public class Fighter
{
	public string name;
	public float size;
	public EnemySkin enemySkin;
	public int scrapReward;
	public int hitpoints;
	public int hitpointsPerLevel;
	public string bombType;
	public float flySpeed;
	public float flySpeedPerLevel;
	public float spawnHeightMin;
	public float spawnHeightMax;
	public float dropDelayMin;
	public float dropDelayMax;
	public int numberOfBombs;
}
[Serializable]
public class Kamikaze
{
	public string name;
	public float size;
	public EnemySkin enemySkin;
	public int scrapReward;
	public int hitpoints;
	public int hitpointsPerLevel;
}
[Serializable]
public class Artillery
{
	public string name;
	public float size;
	public EnemySkin enemySkin;
	public int scrapReward;
	public int hitpoints;
	public int hitpointsPerLevel;
	public string missileType;
	public float reloadSpeed;
	public int pauseAfterNumberOfShots;
	public int pauseAfterNumberOfShotsPerLevel;
	public float pauseTime;
}
[Serializable]
public class Tank
{
	public string name;
	public float size;
	public EnemySkin enemySkin;
	public int scrapReward;
	public int hitpoints;
	public int hitpointsPerLevel;
	public float glidingSpeed;
}
[Serializable]
public class Infantry
{
	public string name;
	public float size;
	public EnemySkin enemySkin;
	public int scrapReward;
	public int hitpoints;
	public int hitpointsPerLevel;
	public float glidingSpeed;
}
[Serializable]
public class Bomb
{
	public string name;
	public float size;
	public EnemySkin enemySkin;
	public int scrapReward;
	public int hitpoints;
	public int hitpointsPerLevel;
	public float flySpeed;
	public float flySpeedPerLevel;
	public float turningSpeed;
	public bool dropStraightDown;
}
[Serializable]
public class SmallMissile
{
	public string name;
	public float size;
	public EnemySkin enemySkin;
	public int scrapReward;
	public int hitpoints;
	public int hitpointsPerLevel;
	public int flySpeed;
	public int flySpeedPerLevel;
	public float turningSpeed;
}
[Serializable]
public class Cargo
{
	public string name;
	public float size;
	public EnemySkin enemySkin;
	public int scrapReward;
	public int hitpoints;
	public int hitpointsPerLevel;
}
[Serializable]
public class Parachute
{
	public string name;
	public float size;
	public EnemySkin enemySkin;
	public int scrapReward;
	public int hitpoints;
	public int hitpointsPerLevel;
}
/// <summary>
/// Points at one record: enemyType picks the EnemyStats array and arrayKey the index within it.
/// </summary>
public class EnemyArrayData
{
	public EnemyType enemyType;

	public int arrayKey;

	public EnemyArrayData(EnemyType pEnemyType, int pArrayKey)
	{
		this.enemyType = pEnemyType;
		this.arrayKey = pArrayKey;
	}
}
/// <summary>
/// Its public arrays are filled in the inspector, and Awake turns them into a single name lookup.
/// </summary>
public class EnemyStats : MonoBehaviour
{
	public TransportHelicopter[] transportHelicopter;

	public AttackHelicopter[] attackHelicopter;

	public Fighter[] fighter;

	public Kamikaze[] kamikaze;

	public Artillery[] artillery;

	public Tank[] tank;

	public Infantry[] infantry;

	public Bomb[] bomb;

	public SmallMissile[] smallMissile;

	public Cargo[] cargo;

	public Parachute[] parachute;

	/// <summary>
	/// Filled once in Awake, so a read before Awake runs finds it empty.
	/// </summary>
	public Dictionary<string, EnemyArrayData> stringEnemyType = new Dictionary<string, EnemyArrayData>();

	/// <summary>
	/// key restarts at 0 for each array, so the index is per kind. If attackHelicopter holds
	/// records named A and B, B maps to (AssaultHelicopter, 1), which means
	/// Enemy.attackHelicopter[1]. Dictionary.Add throws on a duplicate name, even one shared by two
	/// kinds, and that aborts the rest of Awake.
	/// </summary>
	private void Awake()
	{
		int key = 0;
		foreach (TransportHelicopter transportHelicopter in this.transportHelicopter)
		{
			// Transport helicopters are registered as EnemyType.Helicopter, and attack helicopters
			// below as AssaultHelicopter.
			this.stringEnemyType.Add(transportHelicopter.name, new EnemyArrayData(EnemyType.Helicopter, key));
			key++;
		}
		key = 0;
		foreach (AttackHelicopter attackHelicopter in this.attackHelicopter)
		{
			this.stringEnemyType.Add(attackHelicopter.name, new EnemyArrayData(EnemyType.AssaultHelicopter, key));
			key++;
		}
		key = 0;
		foreach (Fighter fighter in this.fighter)
		{
			this.stringEnemyType.Add(fighter.name, new EnemyArrayData(EnemyType.Fighter, key));
			key++;
		}
		key = 0;
		foreach (Kamikaze kamikaze in this.kamikaze)
		{
			this.stringEnemyType.Add(kamikaze.name, new EnemyArrayData(EnemyType.Kamikaze, key));
			key++;
		}
		key = 0;
		foreach (Artillery artillery in this.artillery)
		{
			this.stringEnemyType.Add(artillery.name, new EnemyArrayData(EnemyType.Artillery, key));
			key++;
		}
		key = 0;
		foreach (Tank tank in this.tank)
		{
			this.stringEnemyType.Add(tank.name, new EnemyArrayData(EnemyType.Tank, key));
			key++;
		}
		key = 0;
		foreach (Infantry infantry in this.infantry)
		{
			this.stringEnemyType.Add(infantry.name, new EnemyArrayData(EnemyType.Infantry, key));
			key++;
		}
		key = 0;
		foreach (Bomb bomb in this.bomb)
		{
			// Bomb records are registered as FighterBomb, and SmallMissile records in the next
			// loop as MissileSmall.
			this.stringEnemyType.Add(bomb.name, new EnemyArrayData(EnemyType.FighterBomb, key));
			key++;
		}
		key = 0;
		foreach (SmallMissile smallMissile in this.smallMissile)
		{
			this.stringEnemyType.Add(smallMissile.name, new EnemyArrayData(EnemyType.MissileSmall, key));
			key++;
		}
		key = 0;
		foreach (Cargo cargo in this.cargo)
		{
			this.stringEnemyType.Add(cargo.name, new EnemyArrayData(EnemyType.Cargo, key));
			key++;
		}
		key = 0;
		foreach (Parachute parachute in this.parachute)
		{
			this.stringEnemyType.Add(parachute.name, new EnemyArrayData(EnemyType.Parachute, key));
			key++;
		}
	}
}
[Serializable]
public class TransportHelicopter
{
	public string name;
	public float size;
	public EnemySkin enemySkin;
	public int scrapReward;
	public int hitpoints;
	public int hitpointsPerLevel;
	public int flySpeed;
	public int flySpeedPerLevel;
	public float spawnHeightMin;
	public float spawnHeightMax;
	public TransportHelicopterPattern movePattern;
	public int numberOfDrops;
	public int numberOfDropsPerLevel;
	public float dropReload;
	public float dropDelayMin;
	public float dropDelayMax;
	public string[] enemiesDropped;
}
[Serializable]
public class SpawnTimes
{
	public float spawnDelay;
	public float addedRandomSpawnDelay;
	public float randomWaveTime;
}
[Serializable]
public class RandomSpawnWaves
{
	/// <summary>
	/// Each wave is a list of enemy names, each with an integer spawn chance.
	/// </summary>
	public RandomSpawnEnemies[] randomSpawnEnemies;
}
[Serializable]
public class RandomSpawnEnemies
{
	public string name;
	public int spawnChance;
}
[Serializable]
public class EventWaves
{
	/// <summary>
	/// An event wave names an entry and gives a level range (minimumLevel to maximumLevel) and an
	/// integer chance.
	/// </summary>
	public string name;
	public int minimumLevel;
	public int maximumLevel;
	public int chance;
}
/// <summary>
/// Spawn tuning set in the inspector and read through Constants.Spawn.
/// </summary>
public class SpawnConsts : MonoBehaviour
{
	public int beginAtLevel;
	public int[] activeSectorStart;
	public int[] unlockLevelAt;
	public float bonusDropSpawnTime;
	public float bonusDropSpawnAddedRandomTime;
	public float bonusDropSpawnTimeDecreasePerSpawn;
	public float bonusDropSpawnMinimumTime;
	public SpawnTimes[] spawnTimes;
	public RandomSpawnWaves[] randomSpawnWaves;
	public EventWaves[] eventWaves;
}
/// <summary>
/// RequireComponent makes Unity add SpawnConsts and EnemyStats next to Constants, so the
/// GetComponent calls in Awake find them.
/// </summary>
[RequireComponent(typeof(SpawnConsts))]
[RequireComponent(typeof(EnemyStats))]
public class Constants : MonoBehaviour
{
	/// <summary>
	/// Static, so any code can reach the data through Constants.Enemy and Constants.Spawn. Both
	/// stay null until a Constants Awake has run, and a second Constants instance would overwrite
	/// them with its own components.
	/// </summary>
	private static EnemyStats enemyStats;

	private static SpawnConsts spawnConsts;

	public static EnemyStats Enemy
	{
		get
		{
			return Constants.enemyStats;
		}
	}

	public static SpawnConsts Spawn
	{
		get
		{
			return Constants.spawnConsts;
		}
	}

	/// <summary>
	/// Only stores references, so it does not need EnemyStats.Awake to have built its lookup yet;
	/// code that reads stringEnemyType still does.
	/// </summary>
	private void Awake()
	{
		Constants.enemyStats = base.GetComponent<EnemyStats>();
		Constants.spawnConsts = base.GetComponent<SpawnConsts>();
	}
}
