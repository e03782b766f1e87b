using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// State shared across the screens, and the game's tuning tables. Tables with one entry per item
/// level are indexed by GlobalVars.itemLevel: 0 is the part the tank starts with (or, for the
/// cannon and the specials, none fitted), 1 to 3 are the garage upgrades.
/// </summary>
public static class GlobalVars
{
	#region Screen
	// Set from the main camera by StartupState before Start runs.
	public static float screenWidth;
	public static float screenHeight;

	// Where every screen puts the main camera: centred on the screen, at z = -400.
	public static Vector3 cameraStartPos;
	#endregion

	#region Levels
	public static int level;
	public static int startingLevel = 0;

	public static int activeSector;
	// null plays the sector's survival mode.
	public static int? activePhase;
	// Index of the newest phase the player may start; phases below it are completed.
	public static int phasesUnlocked;

	/// <summary>
	/// One row per phase, 3 phases a sector over the 3 playable sectors: [i, 0] is the level the
	/// phase starts at and [i, 1] the level whose arrival completes it.
	/// </summary>
	public static int[,] phaseLevels = new int[,] {
		{0, 3}, {3, 6}, {6, 9},
		{9, 12}, {12, 15}, {15, 18},
		{18, 21}, {21, 24}, {24, 27}
	};

	// Survival starts at the first level of its sector.
	public static int[] survivalStartingLevels = {0, 9, 18};
	#endregion

	#region Player
	public static int playerHitpoints;
	// Per hull level; the garage offers hulls 1 to 3 with 4, 5 and 6 hitpoints.
	public static int[] maxPlayerHitpoints = {3, 4, 5, 6};
	// Per hull level; matches the speed the run starts at (GameplayManager).
	public static float[] hullSpeed = {150f, 150f, 150f, 150f};

	public static float currentPlayerSpeed;
	public static float boostPlayerSpeed = 150f;
	// Falling speed of gliding enemies.
	public static float glideSpeed = 30f;

	public static bool playerDeath;
	public static bool levelComplete;
	public static bool distanceCovered;
	public static int tutorialChecker;
	// Seconds of gameplay in this session.
	public static float playedInSession;
	#endregion

	#region Items and weapons
	public static Dictionary<ItemType, int> itemLevel = new Dictionary<ItemType, int>() {
		{ItemType.Hull, 0},
		{ItemType.Turret, 0},
		{ItemType.Cannon, 0},
		{ItemType.Flak, 0},
		{ItemType.Heavy, 0},
		{ItemType.Laser, 0},
		{ItemType.Missile, 0}
	};

	public static ItemType specialActive = ItemType.None;

	// The cannon holds one super shot per level; the other ammo is capped by maxAmmo.
	public static float ammoCannon;
	public static float ammoFlak;
	public static float ammoHeavy;
	public static float ammoLaser;
	public static float ammoMissile;

	// Per level of the weapon; a purchase or pickup adds 250.
	public static float[] maxAmmo = {0f, 500f, 1000f, 1500f};

	/// <summary>
	/// Cannon, flak and missile pay per shot; the laser per second of firing; the heavy cannon per
	/// second of charge, after a first payment of minHeavyPower times its cost.
	/// </summary>
	public static Dictionary<ItemType, float> ammoCost = new Dictionary<ItemType, float>() {
		{ItemType.Cannon, 1f},
		{ItemType.Flak, 10f},
		{ItemType.Heavy, 50f},
		{ItemType.Laser, 50f},
		{ItemType.Missile, 10f}
	};

	// Heavy cannon charge, per level: a shot starts at the minimum and grows 1 a second up to the
	// maximum; its damage is multiplied by it.
	public static float[] minHeavyPower = {1f, 1f, 1f, 1f};
	public static float[] maxHeavyPower = {2f, 2f, 3f, 4f};

	/// <summary>
	/// Damage of one hit per level; the laser's is per second.
	/// </summary>
	public static Dictionary<ItemType, float[]> weaponDamage = new Dictionary<ItemType, float[]>() {
		{ItemType.Turret, new float[] {1f, 2f, 3f, 4f}},
		{ItemType.Cannon, new float[] {0f, 50f, 50f, 50f}},
		{ItemType.Flak, new float[] {0f, 1f, 1f, 1f}},
		{ItemType.Heavy, new float[] {0f, 35f, 35f, 35f}},
		{ItemType.Laser, new float[] {0f, 10f, 15f, 20f}},
		{ItemType.Missile, new float[] {0f, 5f, 5f, 5f}}
	};

	/// <summary>
	/// Reload time in seconds per level. The laser fires every frame it is held, so it has none.
	/// </summary>
	public static Dictionary<ItemType, float[]> weaponSpeed = new Dictionary<ItemType, float[]>() {
		{ItemType.Turret, new float[] {0.25f, 0.2f, 0.15f, 0.1f}},
		{ItemType.Cannon, new float[] {1f, 1f, 1f, 1f}},
		{ItemType.Flak, new float[] {0.5f, 0.5f, 0.5f, 0.5f}},
		{ItemType.Heavy, new float[] {0.5f, 0.5f, 0.5f, 0.5f}},
		{ItemType.Laser, new float[] {0f, 0f, 0f, 0f}},
		{ItemType.Missile, new float[] {1f, 1f, 1f, 1f}}
	};

	// Icon prefab beside an ammo bar, under Resources/Shop/.
	public static Dictionary<ItemType, string> ammoIconPrefabName = new Dictionary<ItemType, string>() {
		{ItemType.Flak, "Ammo Icon Flak"},
		{ItemType.Heavy, "Ammo Icon Heavy"},
		{ItemType.Laser, "Ammo Icon Laser"},
		{ItemType.Missile, "Ammo Icon Missile"}
	};
	#endregion

	#region Scrap and score
	// In the garage the saved scrap; during a run the scrap collected in it.
	public static int scrapMetal;
	public static bool scrapDoubler;
	public static int finalKills;

	public static int powerupScrapBonus = 50;

	/// <summary>
	/// [i, 0] a score, [i, 1] the bonus scrap for reaching it. Ascending, and the victory screen
	/// counts through them in order, so the last score is one no run reaches.
	/// </summary>
	public static int[,] scoreBonusScrap = new int[,] {
		{1000, 100},
		{2500, 250},
		{5000, 500},
		{10000, 1000},
		{25000, 2500},
		{50000, 5000},
		{100000, 10000},
		{250000, 25000},
		{500000, 50000},
		{1000000, 100000}
	};
	#endregion

	#region Store
	// Billing ids: [0] the scrap doubler, then the scrap packs 1 to 5 in the garage's order.
	public static string[] productId = {
		"scrap_doubler",
		"scrap_pack_1",
		"scrap_pack_2",
		"scrap_pack_3",
		"scrap_pack_4",
		"scrap_pack_5"
	};

	// Level CloudLoading opens once the progress is loaded.
	public static string goToApplication = "Menu";
	#endregion

	/// <summary>
	/// Called once at boot, after the screen size is known. Saved progress is loaded later, by
	/// SetAllVars.
	/// </summary>
	public static void Start()
	{
		cameraStartPos = new Vector3(screenWidth / 2, screenHeight / 2, -400);

		foreach (ItemType item in Enum.GetValues(typeof(ItemType)))
		{
			if (item != ItemType.None)
			{
				itemLevel[item] = 0;
			}
		}
		specialActive = ItemType.None;
	}

	/// <summary>
	/// Loads the saved progress before the menu hands over to the garage or the level select.
	/// Scrap is not loaded here: the garage reads it itself and a run starts from 0.
	/// </summary>
	public static void SetAllVars()
	{
		itemLevel[ItemType.Hull] = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.HULL_LEVEL]);
		itemLevel[ItemType.Turret] = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.TURRET_LEVEL]);
		itemLevel[ItemType.Cannon] = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.CANNON_LEVEL]);
		itemLevel[ItemType.Flak] = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.FLAK_LEVEL]);
		itemLevel[ItemType.Heavy] = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.HEAVY_LEVEL]);
		itemLevel[ItemType.Laser] = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.LASER_LEVEL]);
		itemLevel[ItemType.Missile] = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.MISSILE_LEVEL]);
		ammoCannon = PlayerPrefsManager.GetVarsFloat(PlayerPrefsManager.prefsNames[PrefsName.CANNON_AMMO]);
		ammoFlak = PlayerPrefsManager.GetVarsFloat(PlayerPrefsManager.prefsNames[PrefsName.FLAK_AMMO]);
		ammoHeavy = PlayerPrefsManager.GetVarsFloat(PlayerPrefsManager.prefsNames[PrefsName.HEAVY_AMMO]);
		ammoLaser = PlayerPrefsManager.GetVarsFloat(PlayerPrefsManager.prefsNames[PrefsName.LASER_AMMO]);
		ammoMissile = PlayerPrefsManager.GetVarsFloat(PlayerPrefsManager.prefsNames[PrefsName.MISSILE_AMMO]);
		// An empty saved value leaves specialActive unchanged.
		if (!string.IsNullOrEmpty(PlayerPrefsManager.GetVarsString(PlayerPrefsManager.prefsNames[PrefsName.SPECIAL_ACTIVE])))
		{
			specialActive = (ItemType)Enum.Parse(typeof(ItemType), PlayerPrefsManager.GetVarsString(PlayerPrefsManager.prefsNames[PrefsName.SPECIAL_ACTIVE]));
		}
		phasesUnlocked = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.PHASES_UNLOCKED]);
		// The garage saves 1 once the doubler is bought.
		scrapDoubler = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.DOUBLER_BOUGHT]) == 1;
	}

	public static void AddScore(int score)
	{
		Managers.Score.currentScore += score;
	}

	/// <summary>
	/// Reload time of a weapon at its current level; 0 for None, when no special is chosen.
	/// </summary>
	public static float GetWeaponSpeed(ItemType item)
	{
		if (!weaponSpeed.ContainsKey(item))
		{
			return 0;
		}
		return weaponSpeed[item][itemLevel[item]];
	}
}
