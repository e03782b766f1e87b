/*
 * Runs enemy spawning as a loop of stages advanced by OnUpdate while spawning is active: Randomize
 * spawns weighted-random single enemies on a timer until a level-dependent time passes, Wave plays
 * a scripted event wave one enemy at a time through EnemyWaves, and Wait pauses until a timeout or
 * an empty field, then raises the level and returns to Randomize or, at a phase's end level, stops
 * in Finished. A separate timer spawns the powerup transport helicopter throughout. OnActivate
 * must run first to reset the counters and set the starting level.
 */
using UnityEngine;

public class SpawnManager : MonoBehaviour {

	private float spawnTime;
	private float spawnCounter;

	private int waveIndex;
	private float waitTime;
	private float waitTimeCounter;
	private float waveTimeCounter;

	private SpawnState spawnState;

	private float waveDelayCounter;

	private float cargoCarrierTime;
	private float cargoCarrierCounter;

	private bool enemyToSpawn;

	private int lastWave;

	private int cargoCarrierSpawns;

	public void OnActivate()  
	{

		spawnCounter = 0f;
		waveIndex = 0;
		waitTime = 0;
		waitTimeCounter = 0;
		waveTimeCounter = 0f;

		waveDelayCounter = 0f;
		cargoCarrierTime = 0f;
		cargoCarrierCounter = 0f;

		enemyToSpawn = false;


		cargoCarrierSpawns = 0;

		spawnState = SpawnState.Randomize;
		spawnTime = 2f;

		cargoCarrierTime = GetNewCargoCarrierTime();

		// A nonzero start keeps the spawnCounter == 0 branch from firing at once, so the first
		// random enemy waits out the initial 2 second spawnTime.
		spawnCounter = Time.deltaTime;

		// Excluded-wave index for RandomizeWave; this value matches no index unless eventWaves has
		// that many entries, so the first pick excludes nothing.
		lastWave = 99999;

		// Phase play starts at the phase's column 0 level (column 1 is the level that completes
		// it); survival starts at the sector's level.
		if(GlobalVars.activePhase != null)
			GlobalVars.level = GlobalVars.phaseLevels[(int)GlobalVars.activePhase, 0];
		else
			GlobalVars.level = GlobalVars.survivalStartingLevels[GlobalVars.activeSector];
	}

	public void OnUpdate ()
	{
		if(Managers.Gameplay.spawnActive){
			// BONUS DROPS
			cargoCarrierCounter += Time.deltaTime;
			// Each bonus spawn shortens the next interval through cargoCarrierSpawns, down to the
			// configured minimum.
			if(cargoCarrierCounter > cargoCarrierTime){
				cargoCarrierCounter = 0f;
				cargoCarrierSpawns += 1;

				cargoCarrierTime = GetNewCargoCarrierTime();
				Managers.Gameplay.SpawnEnemy("Powerup Transport Helicopter", getSpawnDir(), 0f, null, true);
			}

			switch (spawnState) {
			case SpawnState.Randomize:

				waveDelayCounter += Time.deltaTime;
				// The state switches here, but the random-spawn block below still runs this frame.
				if(waveDelayCounter > Constants.Spawn.spawnTimes[getLevelVal()].randomWaveTime){
					waveDelayCounter = 0f;
					spawnState = SpawnState.Wave;
					Managers.Gameplay.OrderRetreat();
				}

				// spawnCounter doubles as a flag: 0 means spawn now; afterwards it counts up to
				// spawnTime and drops back to 0.
				if(spawnCounter == 0){
				
					float height = 0f;
					string toSpawn = string.Empty;
					int totalChance = 0;
				
					foreach(RandomSpawnEnemies enemyInWave in Constants.Spawn.randomSpawnWaves[getLevelVal()].randomSpawnEnemies)
					{
						totalChance += enemyInWave.spawnChance;
					}
				
					// The integer Range excludes totalChance, so each entry wins with odds
					// spawnChance over the total. Example chances 3 and 1: rolls 0 to 2 pick the
					// first, 3 picks the second.
					float randomNumber = Random.Range(0, totalChance);
				
					totalChance = 0;

					EnemyType enemyType = EnemyType.Helicopter;
				
					foreach(RandomSpawnEnemies enemyInWave in Constants.Spawn.randomSpawnWaves[getLevelVal()].randomSpawnEnemies)
					{
						totalChance += enemyInWave.spawnChance;
						if(randomNumber < totalChance) {
							toSpawn = enemyInWave.name;
							enemyType = Constants.Enemy.stringEnemyType[toSpawn].enemyType;
							break;
						}
					}
				
					switch(enemyType){
					
					case EnemyType.Helicopter:
						Managers.Gameplay.SpawnEnemy(toSpawn, getSpawnDir(), 0f, null, false);
						break;
						
					case EnemyType.AssaultHelicopter:
					
						// Random.value is in [0,1], so the height falls in 300..720.
						height = (Random.value * 420) + 300;
						Managers.Gameplay.SpawnEnemy(toSpawn, -1, height, null, false);
						break;
						
					case EnemyType.Fighter:
					
						Managers.Gameplay.SpawnEnemy(toSpawn, -1, 0f, null, false);
						break;
						
					case EnemyType.Kamikaze:
					
						height = (Random.value * 420) + 300;
						Managers.Gameplay.SpawnEnemy(toSpawn, -1, height, null, false);
						break;
					case EnemyType.Artillery:
				
						height = EnemyWaves.grnd;
						Managers.Gameplay.SpawnEnemy(toSpawn, 1, height, null, false);
				
						break;
					default:
						break;
					}
				
				
					// Base delay plus a random share of the extra delay, floored at 0.2 seconds.
					spawnTime = Constants.Spawn.spawnTimes[getLevelVal()].spawnDelay + Random.value*Constants.Spawn.spawnTimes[getLevelVal()].addedRandomSpawnDelay;
				
					if(spawnTime < 0.2f){
						spawnTime = 0.2f;
					}
				
					spawnCounter += Time.deltaTime;
				
				}else{
					spawnCounter += Time.deltaTime;
					if(spawnCounter > spawnTime){
						spawnCounter = 0f;
					}
				}

			break;

			case SpawnState.Wave:    

				// waveIndex 0 marks a fresh wave: pick and load one and, when it has a message,
				// announce it and queue its first enemy.
				if(waveIndex == 0){
					SetWave(RandomizeWave());
			
					if(EnemyWaves.lastWaveMessage != null)
					{
						Managers.Interface.queuedMessages.Add(new PopupMessageData(EnemyWaves.lastWaveMessage.ToUpper(), true));
						CheckForNextEnemy();
						waveTimeCounter = EnemyWaves.spawnDelay;
					}
				}

				// After the delay, spawn the queued enemy; once waveIndex reaches the wave length,
				// reset it and switch to Wait with the wave's post-wave time, returning so the
				// wait starts next frame.
				if(waveTimeCounter <= 0){
			
					if(enemyToSpawn)
					{
						spawnWaveEnemy();
					}
			
					if(EnemyWaves.enemyWave.Count == waveIndex){
						waveIndex = 0;
						spawnState = SpawnState.Wait;
						waitTime = EnemyWaves.waitAfterDone;
						return;
			
					}else{
				
						CheckForNextEnemy();
						waveTimeCounter = EnemyWaves.spawnDelay;
					}
			
				}else{
					waveTimeCounter -= Time.deltaTime;
				}
		
				break;

			case SpawnState.Wait:

				waitTimeCounter += Time.deltaTime;
				// The wait also ends early once no enemies remain.
				if((waitTimeCounter > waitTime) || Managers.Gameplay.enemy.Count == 0)
				{
					
					waitTimeCounter = 0f;
					Managers.Gameplay.OrderRetreat();
					
					spawnState = SpawnState.Randomize;
					GotoNextLevelAndCheckUnlock();
					
					if(GlobalVars.activePhase != null && GlobalVars.level == GlobalVars.phaseLevels[(int)GlobalVars.activePhase, 1])
					{
						Managers.Gameplay.victoryAchieved = true;
						Managers.Interface.queuedMessages.Add(new PopupMessageData("PHASE COMPLETED", true));
						spawnState = SpawnState.Finished;
					}else{
						Managers.Interface.queuedMessages.Add(new PopupMessageData("WAVE COMPLETED", true));
					}
				}
					break;
			case SpawnState.Finished:
					break;
		}
		}
	}

	/// <summary>
	/// Returns -1 or 1 with about equal odds.
	/// </summary>
	int getSpawnDir(){
		float spawnVal = Random.value;

		if(spawnVal <= .5f)
		   {
			return -1;
		}else{
			return 1;
		}
	}

	/// <summary>
	/// Falls back to the last spawnTimes row when the level is past either table. Example 10 rows,
	/// level 12: returns 9.
	/// </summary>
	int getLevelVal(){
		if(GlobalVars.level < Constants.Spawn.spawnTimes.Length
		   && GlobalVars.level < Constants.Spawn.randomSpawnWaves.Length)
		   {
			return GlobalVars.level;
		}else{
			return (Constants.Spawn.spawnTimes.Length -1);
		}
	}

	/// <summary>
	/// Advances waveIndex, in step with i, until EnemyWaves.checkNextEnemyLevel accepts an entry,
	/// which is set as next with enemyToSpawn raised; if none passes, waveIndex ends at the wave
	/// length with enemyToSpawn false.
	/// </summary>
	void CheckForNextEnemy()
	{
		for(int i = waveIndex; i < EnemyWaves.enemyWave.Count; i++){
		
			if(EnemyWaves.checkNextEnemyLevel(waveIndex))
			{
				EnemyWaves.setNextEnemy(waveIndex);
				waveIndex += 1;
				enemyToSpawn = true;
			
				break;
			}else{
				waveIndex += 1;
				enemyToSpawn = false;
			}
		}
	}

	public void dropEnemy(GameObject spawnSource, string enemyDropped)
	{
		Managers.Gameplay.SpawnEnemy(enemyDropped, -1, 0f, spawnSource, false);
	}

	public void dropFighterBomb(int spawnDir, GameObject spawnSource)
	{
		Managers.Gameplay.SpawnEnemy("Basic Bomb", spawnDir, 0f, spawnSource, false);
	}

	public void dropHelicopterBomb(int spawnDir, GameObject spawnSource)
	{
		Managers.Gameplay.SpawnEnemy("Basic Bomb", spawnDir, 0f, spawnSource, false);
	}

	public void fireMissileSmall(int spawnDir, GameObject spawnSource, string missileType)
	{
		Managers.Gameplay.SpawnEnemy(missileType, spawnDir, 0f, spawnSource, false);
	}

	void spawnWaveEnemy(){
		Managers.Gameplay.SpawnEnemy(EnemyWaves.enemyName, EnemyWaves.spawnDirection, EnemyWaves.spawnHeight, null, false);
	}

	void SetWave(string pWave){

		EnemyWaves.InitiateWave(pWave);
	}

	/// <summary>
	/// Weighted pick among event waves whose level range contains the current level, skipping the
	/// previous wave. Returns null when no wave fits.
	/// </summary>
	string RandomizeWave(){

		int index = 0;
		string toReturn = null;
		int totalChance = 0;

		foreach(EventWaves wavesToCheck in Constants.Spawn.eventWaves){

			if(wavesToCheck.minimumLevel <= GlobalVars.level 
			   && wavesToCheck.maximumLevel >= GlobalVars.level
			   && index != lastWave){
				totalChance += wavesToCheck.chance;
			}
			index += 1;
		}



		// Only fitting waves fill the total, so the second loop must apply the same filter for its
		// running sums to line up.
		float randomNumber = Random.Range(0, totalChance);
		totalChance = 0;
		index = 0;

		foreach(EventWaves wavesToCheck in Constants.Spawn.eventWaves){
			if(wavesToCheck.minimumLevel <= GlobalVars.level 
			   && wavesToCheck.maximumLevel >= GlobalVars.level
			   && index != lastWave){

				totalChance += wavesToCheck.chance;
				if(randomNumber < totalChance){
					toReturn = wavesToCheck.name;
					// Remembered so the next pick skips this wave, preventing back-to-back
					// repeats.
					lastWave = index;
					break;
				}
			}
			index += 1;
		}

		return toReturn;
	}

	/// <summary>
	/// Base time plus random extra, minus a cut per bonus spawn so far, clamped to [minimum, 1000].
	/// Example base 30, extra 10 at value 0.5, cut 2 after 3 spawns: 30 + 5 - 6 = 29.
	/// </summary>
	float GetNewCargoCarrierTime(){
		return Mathf.Clamp(Constants.Spawn.bonusDropSpawnTime
		                   + Random.value*Constants.Spawn.bonusDropSpawnAddedRandomTime
		                   - Constants.Spawn.bonusDropSpawnTimeDecreasePerSpawn*cargoCarrierSpawns,
		                   Constants.Spawn.bonusDropSpawnMinimumTime, 1000f);
	}

	void GotoNextLevelAndCheckUnlock()
	{
		GlobalVars.level += 1;
		
		print("LEVEL COMPLETED: " + GlobalVars.level + " WITH SCORE: " + Managers.Score.currentScore);
		
		// Only finishing the highest unlocked phase at its end level unlocks another; replaying
		// earlier phases changes nothing.
		if(GlobalVars.activePhase != null
			  && GlobalVars.phasesUnlocked == GlobalVars.activePhase
		      && GlobalVars.level == GlobalVars.phaseLevels[(int)GlobalVars.activePhase, 1])
		{
			GlobalVars.phasesUnlocked += 1;
			PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.PHASES_UNLOCKED], GlobalVars.phasesUnlocked, false);
			// The first phase of a sector (3 per sector) opens a new zone, while there is one.
			if(GlobalVars.phasesUnlocked % 3 == 0 && GlobalVars.phasesUnlocked < GlobalVars.phaseLevels.GetLength(0))
			{
				// Example: unlocking up to 3 phases saves a zone count of 1.
				PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.ZONES_UNLOCKED], GlobalVars.phasesUnlocked / 3, false);
				Managers.Gameplay.nextZoneUnlocked();
			}
		}
	}
	
}
