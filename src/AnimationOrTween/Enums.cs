/*
 * Declares the shared enumerations and callback delegates for scenes, enemies and wave spawning,
 * shop items, saved preference keys, input buttons, projectiles and tween playback. Most take
 * default numbering from 0 in declaration order. Scene, Direction, DisableCondition and
 * EnableCondition set every value explicitly, and AndroidPlatform sets only its first.
 */
using UnityEngine;


public enum Scene
{
	startup		= 0,
	menu		= 1,
	shop		= 2,
	selectLevel	= 3,
	gameplay	= 4,
	victory		= 5,
	none		= 6,
}

public enum AndroidPlatform
{
	googlePlay = 0,
	/// <summary>
	/// Takes the implicit value 1, one past googlePlay.
	/// </summary>
	amazon,
}

#region WaveSpawnAI

public enum WormSpawnPoint
{
	TOP,
	BOTTOM,
}

public enum EnemyType
{
	Helicopter,
	AssaultHelicopter,
	Fighter,
	Kamikaze,
	Parachute,
	Unused,
	/// <summary>
	/// Values come from position, so Infantry is 6, and inserting an entry above it would renumber
	/// it and every later entry.
	/// </summary>
	Infantry,
	Tank,
	MissileSmall,
	FighterBomb,
	Artillery,
	Cargo,
}

public enum TransportHelicopterPattern
{
	Default,
	Hover
}

public enum EnemySkin
{
	Red,
	Grey,
}

internal enum SpawnState
{
	Randomize,
	Wave,
	Wait,
	Finished
}

#endregion

#region LevelManager

public enum ItemType
{
	/// <summary>
	/// None is 0, so an unassigned ItemType field reads as None.
	/// </summary>
	None,
    Hull,
    Turret,
	Cannon,
    Flak,
    Heavy,
    Laser,
    Missile,
}

public enum Achievement
{
	KILLER,
	DESTROYER,
	EXTERMINATOR,
	SCRAP1,
	SCRAP2,
	SCRAP3,
	FLAK,
	FUSION,
	LASER,
	MISSILE,
	BOMB,
	HERO,
	LEGEND,
	GOLDEN,
	SCRAPPED,
}
#endregion

#region UserManager
/// <summary>
/// Each entry's stored key is its string in PlayerPrefsManager.prefsNames, not the entry's name.
/// </summary>
public enum PrefsName
{
	/// <summary>
	/// Each entry's numeric value is its position, from CURRENT_SCRAP = 0 to VERSION = 25.
	/// </summary>
	CURRENT_SCRAP,
	ZONES_UNLOCKED,
	PHASES_UNLOCKED,
	TOTAL_KILLS,
	TOTAL_SCRAP_COLLECTED,
	DIFFICULTY_SELECTED,
	ZONE1_HIGHSCORE,
	ZONE2_HIGHSCORE,
	ZONE3_HIGHSCORE,
	HULL_LEVEL,
	TURRET_LEVEL,
	CANNON_LEVEL,
	FLAK_LEVEL,
	HEAVY_LEVEL,
	LASER_LEVEL,
	MISSILE_LEVEL,
	CANNON_AMMO,
	FLAK_AMMO,
	HEAVY_AMMO,
	LASER_AMMO,
	MISSILE_AMMO,
	SPECIAL_ACTIVE,
	DOUBLER_BOUGHT,
	TUTORIAL_SPECIAL,
	LAST_VUNGLE_DATETIME,
	VERSION,
}
#endregion

#region PowerupManager
public enum PowerupType
{
	Scrap,
	Flak,
	Heavy,
	Laser,
	Missile,
}
#endregion

#region InputControlManager
public enum AudioButtonType
{
	sound,
	music,
}

public enum GameplayButtonType
{
	switchSpecial,
	superCannon,
	pauseMenu,
	controlLayout,
	resume,
	garage,
}
#endregion

#region ProjectileManager
public enum ProjectileType
{
	None,
	Basic,
	Flak,
	Heavy,
	Laser,
	Missile,
	Cannon,
	/// <summary>
	/// Kept last so its value, 7, equals the number of entries above it, None through Cannon.
	/// </summary>
	NUM_TYPES
}
#endregion

#region ShopMenu

	public enum ShopIcon
	{
		Category_Tank,
		Category_Weapons,
		Category_Consumables,
		Category_Scrap,
		Hull_1,
		Hull_2,
		Hull_3,
		Turret_1,
		Turret_2,
		Turret_3,
		Cannon_1,
		Cannon_2,
		Cannon_3,
		Flak_1,
		Flak_2,
		Flak_3,
		Heavy_1,
		Heavy_2,
		Heavy_3,
		Laser_1,
		Laser_2,
		Laser_3,
		Missile_1,
		Missile_2,
		Missile_3,
		Cannon_Ammo,
		Flak_Ammo,
		Heavy_Ammo,
		Laser_Ammo,
		Missile_Ammo,
		Scrap_Double,
		Scrap_1,
		Scrap_2,
		Scrap_3,
		Scrap_4,
		Scrap_5,
	}

#endregion

#region InputControlManager
/// <summary>
/// AxisCallback adds a player number, and ButtonCallback adds a button number as well.
/// </summary>
public delegate void Callback();
public delegate void AxisCallback(int player);
public delegate void ButtonCallback(int player, int btn);
#endregion

namespace AnimationOrTween
{
#region menuAnimDir
/// <summary>
/// The sign carries the direction: -1 plays in reverse, +1 plays forward, and 0 toggles.
/// </summary>
public enum Direction { Reverse = -1, Toggle = 0, Forward = 1, }
#endregion

#region UIButtonPlaySound
public enum Trigger
{
	OnClick,
	OnHover,
	OnPress,
	OnHoverTrue,
	OnHoverFalse,
	OnPressTrue,
	OnPressFalse,
	OnActivate,
	OnActivateTrue,
	OnActivateFalse,
	OnDoubleClick,
	OnSelect,
	OnSelectTrue,
	OnSelectFalse,
}
#endregion

#region PlayTweenAndro
/// <summary>
/// When something should be enabled or disabled then this condition lets you make it dependent on the tween's play direction.
/// </summary>

public enum DisableCondition
{
	/// <summary>
	/// Uses the same signs as Direction, so -1 pairs with Reverse and 1 with Forward.
	/// </summary>
	DisableAfterReverse = -1,
	DoNotDisable = 0,
	DisableAfterForward = 1,
}

/// <summary>
/// When something should be enabled or disabled then this condition lets you make it dependent on the tween's play direction.
/// </summary>

public enum EnableCondition
{
	DoNothing = 0,
	EnableThenPlay = 1,
}
#endregion
}
