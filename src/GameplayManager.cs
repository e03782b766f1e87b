/*
 * Runs one gameplay session as a Unity component. OnActivate resets shared GlobalVars and local
 * state, pre-instantiates a pool of player projectiles for each projectile type, and spawns the
 * player vehicle. It also decides whether a special-weapon tutorial must finish before enemies may
 * spawn. OnUpdate, while playing, and OnUpdate's paused counterpart OnPauseUpdate are per-frame
 * entry points: OnUpdate ticks the player, every live enemy, powerup and active projectile through
 * their updateFunction and drops destroyed (null) entries. Projectiles move between projectilePool
 * and projectile through GetProjectile and removeProjectile, so OnActivate must run first;
 * EndGameplay saves stats once and switches to the victory scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameplayManager : MonoBehaviour {
	/// <summary>
	/// Projectiles currently in flight, keyed by type; a key appears only once GetProjectile has
	/// handed out that type, so addProjectile needs that to have happened first.
	/// </summary>
	private Dictionary<ProjectileType, List<PlayerProjectile>> projectile;
	/// <summary>
	/// Idle projectiles waiting to be reused, keyed by type; filled in OnActivate and refilled by
	/// removeProjectile.
	/// </summary>
	private Dictionary<ProjectileType, List<PlayerProjectile>> projectilePool;
	/// <summary>
	/// Entries can turn null once their Unity object is destroyed; OnUpdate and OrderRetreat remove
	/// such entries as they meet them.
	/// </summary>
	public List<EnemyEntity> enemy = new List<EnemyEntity>();
	private List<Powerup> powerup = new List<Powerup>();
	private PlayerCombat playerVehicleScript;
	public GameObject playerVehicle;
	/// <summary>
	/// Seconds to wait after player death before ending the session; OnActivate sets it to 4.
	/// </summary>
	float completionTime;
	float completionTimeCounter;
	/// <summary>
	/// Set by EndGameplay so repeated calls in later frames do not save stats or change scene
	/// again.
	/// </summary>
	private bool _levelLoading;

	public bool victoryAchieved;

	public Controls aimingPadScript;
	/// <summary>
	/// Null means no tutorial is running; 0 is the special-weapon step that UpdateTutorial waits
	/// on.
	/// </summary>
	private int? _tutorialActive;

	public bool gameActive;
	public bool spawnActive;

	private Camera _mainCamera;
	/// <summary>
	/// Starts one below the starting level so the first OnUpdate sees a level increase and shows
	/// the opening level message.
	/// </summary>
	private int lastLevel;
	private float secondsSurvivedAtOneHealth;

	/// <summary>
	/// Resources paths of each special weapon's projectile prefab; Hull and Turret map to empty
	/// strings because OnActivate skips them and builds the turret path separately.
	/// </summary>
	private Dictionary<ItemType, string> itemLevelPrefabs = new Dictionary<ItemType, string>() {
		{ItemType.Hull, string.Empty},
		{ItemType.Turret, string.Empty},
		{ItemType.Cannon, "Player/CannonProjectile"},
		{ItemType.Flak, "Player/FlakProjectile"},
		{ItemType.Heavy, "Player/HeavyProjectile"},
		{ItemType.Laser, "Player/LaserProjectile"},
		{ItemType.Missile, "Player/MissileProjectile"}
	};

	/// <summary>
	/// Invoked at the end of PauseGame when anything has subscribed.
	/// </summary>
	public static Callback pauseEvent;


	public void OnActivate()
	{
		Chartboost.cacheInterstitial();


		gameActive = true;
		spawnActive = false;
		_tutorialActive = null;

		// Fresh collections drop every reference left over from a previous session.
		projectile = new Dictionary<ProjectileType, List<PlayerProjectile>>();
		projectilePool = new Dictionary<ProjectileType, List<PlayerProjectile>>();
		enemy = new List<EnemyEntity>();
		powerup = new List<Powerup>();
		
		//set up vars
		completionTime = 0;
		completionTimeCounter = 0;
		victoryAchieved = false;
		GlobalVars.playerDeath = false;
		GlobalVars.tutorialChecker = 0;
		GlobalVars.distanceCovered = false;
		GlobalVars.levelComplete = false;
		_levelLoading = false;
		_mainCamera = Camera.main;
		secondsSurvivedAtOneHealth = 0;

		AudioManager.musicSource = GameObject.Find ("Audio Source").GetComponent<AudioSource>();
		AudioManager.Loop (AudioManager.SFX.GAME_MUSIC);

		//introduce special, if unlocked, and not used to yet
		if (CountSpecialWeapons() > 0 && PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.TUTORIAL_SPECIAL]) == 0) {
			spawnActive = false;

			// Step 0 keeps spawnActive false until the player fires a special, which
			// UpdateTutorial detects.
			_tutorialActive = 0;
			Managers.Interface.queuedMessages.Add(new PopupMessageData("SECOND TOUCH TO FIRE SPECIAL", false));
		}
		else {
			spawnActive = true;
		}

		//which level to start at based on the settings from the upgrades screen
		if (PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.DOUBLER_BOUGHT]) == 1) {
			GlobalVars.scrapDoubler = true;
		}
		GlobalVars.level = GlobalVars.startingLevel;
		// For example, a starting level of 3 gives lastLevel 2, so the "LEVEL 4" popup appears on
		// the first frame.
		lastLevel = GlobalVars.level-1;

		//create the projectiles
		GameObject bulletContainer = new GameObject("Bullet Container");
		// Fifty basic bullets, whose prefab name ends in the turret level: turret level 2 loads
		// "Player/BasicProjectile2".
		for (int i = 0; i < 50; i++) {
			GameObject basicBullet = Instantiate(Resources.Load("Player/BasicProjectile" + GlobalVars.itemLevel[ItemType.Turret])) as GameObject;
			PlayerProjectile newBullet = basicBullet.GetComponent<PlayerProjectile>();
			registerProjectileForPool(newBullet);
			newBullet.transform.parent = bulletContainer.transform;
		}

		// Builds a pool only for special weapons with a level above zero; a weapon at level 0 gets
		// no pool, so GetProjectile for its type throws.
		foreach (KeyValuePair<ItemType, int> pair in GlobalVars.itemLevel) {
			if (pair.Key == ItemType.Hull || pair.Key == ItemType.Turret) {
				continue;
			}

			if (pair.Value > 0) {
				GameObject item = null;
				int numProjectilesToCreate = 0;

				// Pool size per weapon: Flak at any owned level gets 50 FlakProjectile instances,
				// Laser only 2.
				switch (pair.Key) {
					case ItemType.Cannon:
						numProjectilesToCreate = 5; break;
					case ItemType.Flak:
						numProjectilesToCreate = 50; break;
					case ItemType.Heavy:
						numProjectilesToCreate = 5; break;
					case ItemType.Laser:
						numProjectilesToCreate = 2; break;
					case ItemType.Missile:
						numProjectilesToCreate = 30; break;
				}

				for (int i = 0; i < numProjectilesToCreate; i++) {
					item = Instantiate(Resources.Load(itemLevelPrefabs[pair.Key])) as GameObject;
					PlayerProjectile newProjectile = item.GetComponent<PlayerProjectile>();
					registerProjectileForPool(newProjectile);
					item.transform.parent = bulletContainer.transform;
				}
			}
		}

		completionTime = 4;

		//Initialize Vars
		Managers.Score.currentScore = 0;
		GlobalVars.scrapMetal = 0;
		// Starting hitpoints come from the table indexed by the hull's upgrade level.
		GlobalVars.playerHitpoints = GlobalVars.maxPlayerHitpoints[GlobalVars.itemLevel[ItemType.Hull]];

		//Initialize Player Vehicle
		playerVehicle = MonoBehaviour.Instantiate(Resources.Load("Player/Player Vehicle"),new Vector3(-100,90,0),Quaternion.identity) as GameObject;
		playerVehicle.name = "Player Vehicle";
		playerVehicle.GetComponent<PlayerGarage>().enabled = false;
		playerVehicleScript = playerVehicle.GetComponent<PlayerCombat>();
		playerVehicleScript.initialize ();

		//reset speed
		GlobalVars.currentPlayerSpeed = 150;

		gameActive = true;
	}


	public void OnUpdate()
	{
		// handle pausing
		if (Managers.Interface.gameplayButtons[2].pressed) {		
			// Button slot 2 is the in-game pause button.
			PauseGame();
		}


		// go back to menu when press esc
		if (Input.GetKeyDown(KeyCode.Escape)) {
			EndGameplay();
		}

		//if you explodes, wait for the animation to be done
		if (GlobalVars.playerDeath) {
			// With completionTime 4, the session ends on the first frame where more than 4 seconds
			// have accumulated since death.
			completionTimeCounter += Time.deltaTime;
			if (completionTimeCounter > completionTime) {
				EndGameplay();
			}
		}


		// flying off game edge advances to next level
		if (victoryAchieved && playerVehicle.transform.position.x > GlobalVars.screenWidth + 100) {
			// After victory the level ends once the vehicle passes 100 units beyond the right
			// screen edge.
			EndGameplay();
		}
		

		playerVehicleScript.updateFunction();
		for (int seekEnemies = 0; seekEnemies < enemy.Count; seekEnemies++) {
			if (enemy[seekEnemies] == null) {
				// Decrementing after RemoveAt makes the loop revisit this index, which now holds
				// the next element, so none is skipped.
				enemy.RemoveAt(seekEnemies--);
			} else {
				enemy[seekEnemies].updateFunction();
			}
		}

		for (int seekPowerup = 0; seekPowerup < powerup.Count; seekPowerup++) {
			if (powerup[seekPowerup] == null) {
				powerup.RemoveAt(seekPowerup--);
			} else {
				powerup[seekPowerup].updateFunction();
			}
		}

		// Only types handed out at least once by GetProjectile have a list here.
		foreach (List<PlayerProjectile> someProjectiles in projectile.Values) {
			for (int seekProjectiles = 0; seekProjectiles < someProjectiles.Count; seekProjectiles++) {
				if (someProjectiles[seekProjectiles] == null) {
					someProjectiles.RemoveAt(seekProjectiles--);
				} else {
					someProjectiles[seekProjectiles].updateFunction();
				}
			}
		}
		GlobalVars.playedInSession += Time.deltaTime;

		// Counts only frames spent at exactly one hitpoint; EndGameplay stores the total.
		if (GlobalVars.playerHitpoints == 1) {
			secondsSurvivedAtOneHealth += Time.deltaTime;
		}

		// Shows one popup per level increase, and no more once victory is reached.
		if (!victoryAchieved && GlobalVars.level > lastLevel) {
			nextLevelMessage();
			lastLevel = GlobalVars.level;
		}

		if (_tutorialActive != null) {
			UpdateTutorial();
		}
	}

	/// <summary>
	/// Escape unpauses here, whereas during play OnUpdate treats Escape as ending the session.
	/// </summary>
	public void OnPauseUpdate()
	{
		// unpause when press menu button or esc
		if (Managers.Interface.gameplayButtons[4].pressed || Input.GetKeyDown(KeyCode.Escape)) {
			UnpauseGame();
		}

		// go back to menu when press quit button
		if (Managers.Interface.gameplayButtons[5].pressed) {
			EndGameplay();
		}

		// move buttons to new side when press swap button
		if (Managers.Interface.gameplayButtons[3].pressed) {
			// Slot 3 swaps the gameplay buttons to the other side of the screen.
			Managers.Interface.PositionGameplayButtons(true);
		}
	}

	/// <summary>
	/// Looks up the enemy type from its name string, picks the prefab, and places it at
	/// originObject's transform when one is given, otherwise at the spawn x and spawnHeight plus
	/// the type's hitbox offset.
	/// </summary>
	public void SpawnEnemy(string enemyString, int spawnDir, float spawnHeight, GameObject originObject, bool cargo) {
		string enemyPrefabName = null;
		float hitboxOffset = 0;
		bool spawnOppositeSide = false;
		bool childObject = false;

		Vector3 enemyPosition = new Vector3();
		EnemyType enemyType = Constants.Enemy.stringEnemyType[enemyString].enemyType;

		switch (enemyType) {
			case EnemyType.AssaultHelicopter: 
				enemyPrefabName = "Enemy Assault Helicopter"; 
				break;
			case EnemyType.Helicopter:
				enemyPrefabName = "Enemy Helicopter";
				break;
			case EnemyType.Fighter:
				enemyPrefabName = "Enemy Fighter";
				break;
			case EnemyType.Kamikaze:
				enemyPrefabName = "Enemy Kamikaze";
				break;
			case EnemyType.Tank:
				enemyPrefabName = "Enemy Tank";
				// Ground units sit 35 below the requested height: a tank with spawnHeight 200
				// spawns at y 165.
				hitboxOffset = -35;
				break;
			case EnemyType.Infantry:
				enemyPrefabName = "Enemy Infantry";
				hitboxOffset = -35;
				break;
			case EnemyType.Artillery:
				enemyPrefabName = "Enemy Artillery";
				break;
			case EnemyType.FighterBomb:
				enemyPrefabName = "Enemy Fighter Bomb";
				break;
			case EnemyType.MissileSmall:
				enemyPrefabName = "Enemy Missile Small";
				childObject = true;
				break;
		}

		Quaternion enemyRotation = Quaternion.identity;

		if (originObject) {
			enemyPosition = originObject.transform.position;
			enemyRotation = originObject.transform.rotation;
		}
		else {
			enemyPosition = new Vector3(getSpawnX(spawnDir,spawnOppositeSide), spawnHeight + hitboxOffset, 0);
		}

		GameObject newObject = MonoBehaviour.Instantiate(Resources.Load("Enemy/" + enemyPrefabName),enemyPosition,enemyRotation) as GameObject;
		EnemyEntity newEnemy = newObject.GetComponent<EnemyEntity>();
		newEnemy.SetName(enemyString);
		newEnemy.SetEnemyType(enemyType);
		newEnemy.SetMoveDir(spawnDir);
		newEnemy.spawnHeight = spawnHeight;

		if (enemyType == EnemyType.MissileSmall) {
			newObject.GetComponent<EnemyMissileSmall>().justCreated = true;
		}

		// Small missiles become children of originObject and take its rotation, so this path needs
		// originObject to be non-null.
		if (childObject) {
			newEnemy.transform.rotation = originObject.transform.rotation;
			newEnemy.transform.parent = originObject.transform;
		}

		addEnemy(newEnemy);


		// spawn cargo
		if (cargo == true) {
			GameObject newObjectCargo = MonoBehaviour.Instantiate(Resources.Load("Enemy/Enemy Cargo"), newEnemy.transform.position, newEnemy.transform.rotation) as GameObject;
			EnemyEntity newEnemyCargo = newObjectCargo.GetComponent<EnemyEntity>();
			newObjectCargo.GetComponent<EnemyCargo>().SetCarrierType(enemyType);

			newEnemyCargo.SetName("Basic Cargo");
			newEnemyCargo.SetEnemyType(EnemyType.Cargo);
			newEnemyCargo.SetMoveDir(1);
			newEnemy.SetCargo(newEnemyCargo);
			newObjectCargo.transform.parent = newEnemy.transform;
			addEnemy(newEnemyCargo);
		}
	}

	/// <summary>
	/// Drops a parachute enemy from originObject, offset vertically by yOffset; originObject must
	/// carry an EnemyEntity, whose skin is copied.
	/// </summary>
	public EnemyEntity spawnParachute(string parachuteType, float yOffset, GameObject originObject) {
		switch (parachuteType) {
			case "Enemy Parachute": break;
			case "Enemy Parachute Big": break;
		}


		Vector3 enemyPosition = originObject.transform.position;
		enemyPosition.y += yOffset;

		GameObject newObject = MonoBehaviour.Instantiate(Resources.Load("Enemy/" + parachuteType),enemyPosition,originObject.transform.rotation) as GameObject;
		EnemyEntity newEnemy = newObject.GetComponent<EnemyEntity>();

		newEnemy.SetEnemyType(EnemyType.Parachute);
		newEnemy.SetName("Basic Parachute");
		newEnemy.SetMoveDir(-1);
		newEnemy.enemySkin = originObject.GetComponent<EnemyEntity>().enemySkin;
		newEnemy.setParent(originObject);
		addEnemy(newEnemy);
		return newEnemy;

	}

	public void registerProjectileForPool(PlayerProjectile newProjectile)
	{
		// Creates the type's list the first time a projectile of that type is registered.
		if (!projectilePool.ContainsKey(newProjectile.projectileType)) {
			projectilePool.Add(newProjectile.projectileType, new List<PlayerProjectile>());
		}

		projectilePool[newProjectile.projectileType].Add(newProjectile);
	}

	public void addProjectile(PlayerProjectile newProjectile) {
		projectile[newProjectile.projectileType].Add(newProjectile);
	}

	private void addEnemy(EnemyEntity newEnemy) {
		// Each enemy is initialised before it joins the list that OnUpdate walks.
		newEnemy.initialize();
		enemy.Add(newEnemy);
	}

	private float getSpawnX(int spawnDir, bool pSpawnOppositeSide) {
		//out of bounds spawns
		float spawnX = GlobalVars.screenWidth + 100 - 1; // this might cause initial pop in, but that's what parachutes are for!
		return spawnX;
	}



	/* ENEMY EFFECTS */

	public void enemyDestroyed(EnemyType enemyType, int enemyLevel, float scrapReward, Vector3 pos, ProjectileType hitBy, GameObject originObject) {	
		// Scoring is delegated; the only extra effect here is a powerup drop.
		Managers.Score.enemyDestroyed(enemyType, enemyLevel, scrapReward, pos, hitBy);
				
		// Spawn powerup if cargo is killed by a player projectile
		if (enemyType == EnemyType.Cargo && hitBy != ProjectileType.None) {
			SpawnPowerup(originObject);
		}
	}

	public void playerHit() {
		Managers.Interface.playerHit();
	}

	/* ACCESSOR FUNCTIONS */

	public List<EnemyEntity> getEnemy() {
		return enemy;
	}



	/* SYSTEM FUNCTIONS */

	public void PauseGame() {
		// The camera is off while paused; UnpauseGame turns it back on before touching the
		// interface.
		_mainCamera.enabled = false;
		gameActive = false;


		// dump button list and set up new one for pause menu
		Managers.Interface.AddPauseScreen();

		

		// stop the music on pause
		if (PlayerPrefs.GetInt ("Music", 1) == 1) {
			// Music is stopped only when the "Music" preference is 1, which is also its default
			// when unset.
			GameObject.Find ("Audio Source").GetComponent<AudioSource>().audio.Stop();
		}

		if (pauseEvent != null) {
			pauseEvent();
		}
	}

	public void UnpauseGame() {
		_mainCamera.enabled = true; // you must turn the camera back on before updating the interface
		gameActive = true;

		Managers.Interface.RemovePauseScreen();

		// start gameplay music again
		if (AudioManager.musicEnabled) {
			AudioManager.Loop (AudioManager.SFX.GAME_MUSIC);
		}
	}

	public void EndGameplay() {
		// After the first call, later calls return at once.
		if (_levelLoading == true) {
			return;
		}
		

		Managers.Score.UpdateHighscoreAndSelectedScrap();
		GlobalVars.finalKills = PlayerPrefsManager.kills;
		PlayerPrefsManager.SetSecondsSurvivedAtOneHealth(secondsSurvivedAtOneHealth);
		PlayerPrefsManager.UpdateGameAchievements();
		P31Prefs.synchronize(); // saves off the prefs to disk

		// Set after the stats are written and before the scene change is requested.
		_levelLoading = true;

		Managers.Game.ChangeScene(Scene.victory, true);
	}
	
	/// <summary>
	/// Picks a powerup uniformly from Scrap, which is always a candidate, plus each owned special
	/// weapon whose ammo is below the maximum for its level.
	/// </summary>
	public void SpawnPowerup(GameObject originObject) {
		List<string> powerupList = new List<string>();
		powerupList.Add ("Scrap");

		if (GlobalVars.ammoFlak < GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Flak]] && GlobalVars.itemLevel[ItemType.Flak] > 0) {
			powerupList.Add ("Flak");
		}
		if (GlobalVars.ammoHeavy < GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Heavy]] && GlobalVars.itemLevel[ItemType.Heavy] > 0) {
			powerupList.Add ("Heavy");
		}
		if (GlobalVars.ammoLaser < GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Laser]] && GlobalVars.itemLevel[ItemType.Laser] > 0) {
			powerupList.Add ("Laser");
		}
		if (GlobalVars.ammoMissile < GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Missile]] && GlobalVars.itemLevel[ItemType.Missile] > 0) {
			powerupList.Add ("Missile");
		}


		// The upper bound is exclusive: with candidates {Scrap, Flak}, Range(0, 2) returns 0 or 1.
		int randomSelection = Random.Range(0, powerupList.Count);

		GameObject newObject = MonoBehaviour.Instantiate (Resources.Load("Powerup/Powerup " + powerupList[randomSelection]), originObject.transform.position, Quaternion.identity) as GameObject;
		Powerup newPowerup = newObject.GetComponent<Powerup>();
		newPowerup.initialize();
		powerup.Add(newPowerup);
	}

	/// <summary>
	/// Moves a spent projectile from the in-flight list back into its idle pool for reuse.
	/// </summary>
	public void removeProjectile(PlayerProjectile toRemove) {
		projectile[toRemove.projectileType].Remove(toRemove);
		projectilePool[toRemove.projectileType].Add(toRemove);
	}

	/// <summary>
	/// Takes the first idle projectile of the type and moves it to the in-flight list; an
	/// unregistered type throws, and an empty pool makes the [0] index throw.
	/// </summary>
	public PlayerProjectile GetProjectile(ProjectileType type) {
		if (!projectilePool.ContainsKey(type)) {
			throw new UnityException("ERROR: Projectile Pool does not contain item of type: " + type.ToString());
		}

		if (!projectile.ContainsKey(type)) {
			projectile.Add(type, new List<PlayerProjectile>());
		}

		PlayerProjectile projectileToReturn = projectilePool[type][0];

		projectilePool[type].Remove(projectileToReturn);
		projectile[type].Add(projectileToReturn);
		
		return projectileToReturn;
	}

	/// <summary>
	/// Tells every live enemy to retreat, pruning null entries the same way OnUpdate does.
	/// </summary>
	public void OrderRetreat() {
		for (int seekEnemies = 0; seekEnemies < enemy.Count; seekEnemies++) {
			if (enemy[seekEnemies] == null) {
				enemy.RemoveAt(seekEnemies--);
			} else {
				enemy[seekEnemies].CommandRetreat();
			}
		}
	}

	public void nextLevelMessage() {
		AudioManager.Play (AudioManager.SFX.WIPE_TEXT);
		// The popup shows level + 1, so internal level 0 reads "LEVEL 1".
		Managers.Interface.queuedMessages.Add(new PopupMessageData("LEVEL " + (GlobalVars.level+1), true));

	}

	public void nextZoneUnlocked() {
		AudioManager.Play (AudioManager.SFX.WIPE_TEXT);
		Managers.Interface.queuedMessages.Add(new PopupMessageData("NEXT ZONE UNLOCKED", true));
	}

	/// <summary>
	/// Returns 0 to 4, one for each of Flak, Heavy, Laser and Missile owned at level 1 or higher.
	/// </summary>
	public int CountSpecialWeapons() {
		int specialWeaponCount = 0;
		if (GlobalVars.itemLevel[ItemType.Flak] > 0) {
			specialWeaponCount++;
		}
		if (GlobalVars.itemLevel[ItemType.Heavy] > 0) {
			specialWeaponCount++;
		}
		if (GlobalVars.itemLevel[ItemType.Laser] > 0) {
			specialWeaponCount++;
		}
		if (GlobalVars.itemLevel[ItemType.Missile] > 0) {
			specialWeaponCount++;
		}
		return specialWeaponCount;
	}

	private void StartSpecialTutorial() {
	}
	
	private void UpdateTutorial() {
		if (_tutorialActive != null) {
			switch (_tutorialActive) {
				case 0:
					// Once the player fires a special, the popup is dismissed, spawning starts and
					// the saved flag stops the tutorial from appearing in later sessions.
					if (Managers.Interface.controlsScript.specialIsActive) {
						Managers.Interface.DismissPopup();
						_tutorialActive = null;
						spawnActive = true;
						

						PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.TUTORIAL_SPECIAL], 1, false);
					}
					break;
			}
		}
	}

	// pause when focus returns during gameplay
	private void OnApplicationFocus(bool focusStatus) {
		// Pauses only when focus comes back during an active, unpaused gameplay state.
		if((Managers.Game.State != null) && (Managers.Game.State.GetType() == typeof(GameplayState)) && (focusStatus == true) && (gameActive == true)) {
			PauseGame();
		}
	}
}
