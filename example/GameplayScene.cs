// The gameplay level's bare scene objects and prefabs (see SceneSetup).
using System;
using UnityEngine;

public static partial class SceneSetup
{
	/// <summary>The music source, the crosshair, and under the UI
	/// anchor the in-game controls (touch pad, side buttons, pause button, labels, popup) and the
	/// pause screen, parked 1000 pixels up until the game pauses.</summary>
	static void Gameplay(GameObject panel)
	{
		new GameObject("Audio Source", typeof(AudioSource));
		new GameObject("Crosshair");

		GameObject anchor = panel.transform.parent.gameObject;
		GameObject controls = Ui(anchor, "Controls", Vector3.zero);
		Ui(Ui(controls, "Scrap", new Vector3(-60f, 340f, 0f)), "Label", Vector3.zero, typeof(UILabel));
		Ui(controls, "Score", new Vector3(60f, 340f, 0f), typeof(UILabel));

		// The pad covers the screen behind the buttons: a first touch aims, a second fires the special.
		GameObject pad = Ui(controls, "Aiming Pad Controller", new Vector3(0f, 0f, 10f), typeof(Controls), typeof(BoxCollider));
		pad.GetComponent<BoxCollider>().size = new Vector3(Screen.width, Screen.height, 0f);
		Controls script = pad.GetComponent<Controls>();
		script.targettingBox = Ui(pad, "Targetting Box", Vector3.zero, typeof(TweenPosition));
		script.targettingBoxTweenPosition = script.targettingBox.GetComponent<TweenPosition>();
		script.targettingBoxTweenPosition.enabled = false;
		script.stick = Ui(script.targettingBox, "Stick", Vector3.zero);
		script.aimingTouchObject = Ui(pad, "Aiming Touch", Vector3.zero);

		GameplayButton(controls, "Switch Special", new Vector3(0f, -150f, 0f));
		GameplayButton(controls, "Super Cannon", new Vector3(0f, -300f, 0f));
		GameplayButton(controls, "Pause Menu", new Vector3(0f, 320f, 0f));
		GameObject popup = Ui(controls, "Popup Message", Vector3.zero, typeof(UILabel), typeof(TweenScale), typeof(TweenAlpha), typeof(PopupMessage));
		popup.transform.localScale = new Vector3(60f, 60f, 1f);

		GameObject pause = Ui(anchor, "Pause Screen", Vector3.up * 1000f);
		GameplayButton(pause, "Control Layout", new Vector3(0f, 100f, 0f));
		GameplayButton(pause, "Resume", new Vector3(0f, -50f, 0f));
		GameplayButton(pause, "Garage", new Vector3(0f, -200f, 0f));
		Ui(pause, "Controls Side", new Vector3(200f, 100f, 0f), typeof(UILabel));
	}

	/// <summary>A UI object at a local position in pixels.</summary>
	static GameObject Ui(GameObject parent, string name, Vector3 localPosition, params Type[] components)
	{
		GameObject go = Child(parent, name, components);
		go.transform.localPosition = localPosition;
		return go;
	}

	static void GameplayButton(GameObject parent, string name, Vector3 localPosition)
	{
		Ui(parent, name, localPosition, typeof(GameplayButton), typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(120f, 120f, 0f);
	}

	/// <summary>The player's tank with the parts PlayerEntity finds by path (the garage shows it
	/// too), the shots of each weapon, and the ammo bars of the HUD and the garage.</summary>
	static void GameplayPrefabs()
	{
		HudPrefabs();
		GameObject vehicle = Prefab("Player/Player Vehicle", typeof(AudioSource), typeof(PlayerGarage), typeof(PlayerCombat));
		vehicle.GetComponent<PlayerCombat>().laserAudio = Child(vehicle, "Laser Audio", typeof(AudioSource)).GetComponent<AudioSource>();
		GameObject bottom = Child(vehicle, "Bottom");
		GameObject center = Child(bottom, "Center");
		GameObject front = Child(center, "Front Cannon");
		GameObject basicTurret = Child(center, "Basic Turret");
		GameObject basicCannon = Child(basicTurret, "Basic Cannon");
		GameObject specialTurret = Child(center, "Special Turret");
		GameObject specialCannon = Child(specialTurret, "Special Cannon");
		string[] levels = { "", "1", "2", "3" };
		for (int i = 0; i < 4; i++)
		{
			Child(center, "Hull " + i, typeof(MeshRenderer));
			Child(bottom, "player_tank_track" + levels[i], typeof(Animation));
			Child(front, i == 0 ? "player_tank_cannon0" : "player_tank_cannon" + levels[i - 1]);
			Child(basicTurret, "player_turret_basic_core" + levels[i]);
			Child(basicCannon, "player_turret_basic_cannon" + levels[i]);
		}
		foreach (string weapon in new[] { "flak", "heavy", "laser", "rocket" })
		{
			Child(specialTurret, "player_turret_" + weapon + "_core", typeof(Animation));
			Child(specialCannon, "player_turret_" + weapon + "_cannon");
		}

		for (int level = 0; level < 4; level++) Projectile("Player/BasicProjectile" + level, ProjectileType.Basic);
		Projectile("Player/CannonProjectile", ProjectileType.Cannon);
		Projectile("Player/FlakProjectile", ProjectileType.Flak);
		Projectile("Player/HeavyProjectile", ProjectileType.Heavy);
		Projectile("Player/LaserProjectile", ProjectileType.Laser);
		Projectile("Player/MissileProjectile", ProjectileType.Missile);

		GameObject ammoBar = Prefab("Shop/Ammo Bar", typeof(AmmoBar));
		ammoBar.GetComponent<AmmoBar>().bar = Child(ammoBar, "Bar");
		Child(ammoBar.GetComponent<AmmoBar>().bar, "Bar Mesh", typeof(MeshRenderer));
		ammoBar.GetComponent<AmmoBar>().emptyBar = new[] { Child(ammoBar, "Empty Bar 1"), Child(ammoBar, "Empty Bar 2"), Child(ammoBar, "Empty Bar 3") };
		GameObject cannonBar = Prefab("Shop/Ammo Bar Cannon", typeof(AmmoBarCannon));
		cannonBar.GetComponent<AmmoBarCannon>().icon = Child(cannonBar, "Icon");
		cannonBar.GetComponent<AmmoBarCannon>().ammoShot = new[] { Child(cannonBar, "Shot 1"), Child(cannonBar, "Shot 2"), Child(cannonBar, "Shot 3") };
		cannonBar.GetComponent<AmmoBarCannon>().emptyBar = new[] { Child(cannonBar, "Empty Bar 1"), Child(cannonBar, "Empty Bar 2"), Child(cannonBar, "Empty Bar 3") };

		EnemyPrefabs();
	}

	/// <summary>The enemies GameplayManager spawns, each with its script, tagged by its kind (a
	/// player shot checks the tag): the sprite's complete object holds the operational and
	/// destroyed graphics and the hitbox, so the hitbox's grandparent is the enemy.</summary>
	static void EnemyPrefabs()
	{
		Enemy("Enemy Helicopter", typeof(EnemyHelicopter));
		Enemy("Enemy Assault Helicopter", typeof(EnemyAssaultHelicopter));
		Enemy("Enemy Fighter", typeof(EnemyFighter));
		Enemy("Enemy Kamikaze", typeof(EnemyKamikaze));
		Enemy("Enemy Artillery", typeof(EnemyArtillery));
		Enemy("Enemy Missile Small", typeof(EnemyMissileSmall));
		Enemy("Enemy Cargo", typeof(EnemyCargo));
		Enemy("Enemy Parachute", typeof(EnemyParachute));
		Enemy("Enemy Parachute Big", typeof(EnemyParachute));
		foreach (EnemyEntity walker in new[] { Enemy("Enemy Tank", typeof(EnemyTank)), Enemy("Enemy Infantry", typeof(EnemyInfantry)) })
			walker.animationObject = Child(walker.operationalObject, "Animation", typeof(Animation));
		EnemyBomb bomb = (EnemyBomb)Enemy("Enemy Fighter Bomb", typeof(EnemyBomb));
		bomb.tag = "Enemy Bomb";
		bomb.spinningObject = Child(bomb.operationalObject, "Spinning");
	}

	static EnemyEntity Enemy(string name, Type script)
	{
		GameObject go = Prefab("Enemy/" + name, script);
		go.tag = name;
		EnemyEntity enemy = (EnemyEntity)go.GetComponent(script);
		enemy.completeObject = Child(go, "Complete");
		enemy.operationalObject = Child(enemy.completeObject, "Operational");
		enemy.destroyedObject = Child(enemy.completeObject, "Destroyed");
		enemy.hitbox = Child(enemy.completeObject, "Hitbox", typeof(BoxCollider));
		enemy.hitbox.GetComponent<BoxCollider>().size = new Vector3(80f, 60f, 100f);
		return enemy;
	}

	/// <summary>The HUD's health pips and scrap symbol, the ammo bar's weapon icons, the scrap
	/// pieces a kill drops (with the body they spin) and the powerups a cargo drops.</summary>
	static void HudPrefabs()
	{
		foreach (string name in new[] { "Health 1 Green", "Health 2 Green", "Health 1 Yellow", "Health 2 Yellow", "Health 1 Red", "Scrap Symbol" })
			Prefab("Interface/" + name);
		foreach (string icon in GlobalVars.ammoIconPrefabName.Values) Prefab("Shop/" + icon);
		GameObject scrap = Prefab("Player/Scrap Metal", typeof(ScrapEntity));
		scrap.GetComponent<ScrapEntity>().rotateBody = Child(scrap, "Body");
		foreach (PowerupType kind in Enum.GetValues(typeof(PowerupType)))
			Prefab("Powerup/Powerup " + kind, typeof(Powerup)).GetComponent<Powerup>().powerupType = kind;
	}

	static void Projectile(string path, ProjectileType type)
	{
		Prefab(path, typeof(PlayerProjectile)).GetComponent<PlayerProjectile>().projectileType = type;
	}
}
