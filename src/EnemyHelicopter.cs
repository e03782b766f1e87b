using UnityEngine;

public class EnemyHelicopter : EnemyEntity {
	// if the helicopter is bobbing in the air to make the flying more lively
	private float bobbingSpeed;
	// the maximum bobbing speed for a helicopter 
	private float bobbingSpeedMax;
	// the speed at which direction of movement swaps
	private float bobbingSpeedMod;
	
	// 1 or -1
	private float bobbingDirection;
	
	#region drop
	
	private float dropReload;
	private float dropReloadCounter;
	
	private int numberOfDrops;
	private string[] enemiesDropped;
	private int dropsLeft;
	
	// sometimes drops are too quick if the game spamms the same reload value, 
	// so once the helicopter reach the point of dropping it will wait delay secs and be dropped during the actual script
	private float dropDelayMin;
	private float dropDelayMax;
	
	#endregion
	
	#region ground movement
	
	
	// movement speed of helicopter
	private float speedX;
	private float accelX;
	private float maxSpeedX;
	
	// what dir is the object moving in hovering, is it to the left (1) or right (-1)
	private float hoverDir;
	
	// the speed at which the helicopter will veer back and forth on the screen
	private float retreatingSpeed;
	
	#endregion
	
	private float dropDelayTime;
	// need a counter for each new instance
	private float dropDelayCounter;
	
	// the actual pattern used in movement
	private TransportHelicopterPattern movePattern;

	// not in constructor, makes one error check per object and they are initiated at a late stage
	public override void initialize() {
		// private variables
		TransportHelicopter heliSpecs = Constants.Enemy.transportHelicopter[Constants.Enemy.stringEnemyType[name].arrayKey];
		hitpoints = heliSpecs.hitpoints + (heliSpecs.hitpointsPerLevel * GlobalVars.level);
		scrapReward = heliSpecs.scrapReward;
		enemySkin = heliSpecs.enemySkin;
		sizeMod = heliSpecs.size;
		moveSpeed = heliSpecs.flySpeed + (heliSpecs.flySpeedPerLevel * GlobalVars.level);
		spawnHeightMin = heliSpecs.spawnHeightMin;
		spawnHeightMax = heliSpecs.spawnHeightMax;
		movePattern = heliSpecs.movePattern;
		// The drops grow with the level. Example: 2 plus 1 per level at level 3 gives 5 drops.
		numberOfDrops = (int)Mathf.Floor (heliSpecs.numberOfDrops + (heliSpecs.numberOfDropsPerLevel * GlobalVars.level));
		enemiesDropped = heliSpecs.enemiesDropped;
		dropsLeft = numberOfDrops;
		dropReload = heliSpecs.dropReload;
		dropDelayMin = heliSpecs.dropDelayMin;
		dropDelayMax = heliSpecs.dropDelayMax;
		deathTime = 3; // time falling until exploding
		
		// check helicopter specs
		switch (movePattern) {
		// all the way through
		default:
			state = "flyby";
			break;
			
		// the guys nailing and unloading guys close to the players			
		case TransportHelicopterPattern.Hover:
			state = "hovering";
			
			// variables used for the two states of the fighter movements
			maxSpeedX = moveSpeed;
			// Starts at full speed in the direction of entry.
			speedX = maxSpeedX * moveDir;
			// Reverses from full speed in about 1.3 s, since 2 * max / (1.5 * max) = 1.33.
			accelX = maxSpeedX * 1.5f;
			break;
		}
		
		// randomize delay for droppping an enemy
		dropDelayTime = ((Random.value * (dropDelayMax-dropDelayMin))+dropDelayMin);
		// six pixel + and minus of where the height of the spawn should be
		bobbingSpeedMax = 10;
		bobbingSpeedMod = 15;
		bobbingDirection = 1;
		
		// call the randomizeHeight function
		randomizeHeight();
		
		base.initialize ();
	}
	
	// regular update
	public override void updateFunction() {
		// A retreat order overrides every state except dying, on every frame.
		if (retreatOrdered && state != "dying") {
			
			state = "retreating";
		}
		
		// STATES/FUNCTIONS
		switch (state) {
		case "flyby":
			// bobbing in the air
			bobbingUpdate();
			
			// just enter normally
			transform.Translate(moveDir * moveSpeed * Time.deltaTime, 0, 0);
			
			// check for drop
			dropUpdate();
		break;
			
		case "hovering":
			// bobbing in the air
			bobbingUpdate();
			
			// move towards the player or at least to the center of the screen
			transform.Translate(speedX * Time.deltaTime, 0 , 0);
			
			// check which side of the screen the helicopter is on and turn off to the center
			// Let the stopping and resume when burden is unloaded part to the drop function below
			//close to left
			if (transform.position.x < 100) {
				// Within 100 units of the left edge, it accelerates right, capped at maxSpeedX.
				hoverDir = 1;
				speedX += accelX*hoverDir*Time.deltaTime;
				
				//brake into the center
				if (speedX > maxSpeedX) {
					speedX = maxSpeedX;
				}
			}
			// close to right
			else if (transform.position.x > GlobalVars.screenWidth-100) {
				hoverDir = -1;
				speedX += accelX*hoverDir*Time.deltaTime;
				
				//brake into the center
				if (speedX < -maxSpeedX) {
					speedX = -maxSpeedX;
				}
			}
			
			// check for drop
			dropUpdate();
		break;
		
		case "retreating":
			// move away towards entrace
			// retreat ordered
			transform.Translate(moveDir*500 * Time.deltaTime, 0, 0);
			
			bobbingUpdate();
			break;
		case "dying":
			ActionCrashing();
			break;
		}
		
		// call the super updateFunction by key word so functions in both classes can be nestled together
		// and attributes inherited from the original enemyentity class
		base.updateFunction();
	}
	
	// the collision and damage handling
	public override void enemyHit(float damage) {
		// super function in the case of helicopters is to just run through the enemyEntity superfunction
		base.enemyHit(damage);
	}
	
	#region functions
	
	private void bobbingUpdate() {
		// lively floating in the air by bobbing up and down based on a counter

		bobbingSpeed += bobbingSpeedMod * bobbingDirection * Time.deltaTime;
		
		// The bobbing speed reverses only after passing the limit, so the height drifts smoothly
		// up and down.
		transform.Translate(0,bobbingSpeed * Time.deltaTime,0);
		
		// check direction and maximum speed and turn if gone too far
		if ((bobbingSpeed > bobbingSpeedMax && bobbingDirection == 1) || 
		    (bobbingSpeed < -bobbingSpeedMax && bobbingDirection == -1)) {
			bobbingDirection *= -1;
		}
	}
	
	private void dropUpdate() {
		// only drop if the helicopter isn't a cargo in itself
		if (isCargoCarrier == false) {
			// return if out of drops
			if (dropsLeft > 0) {
				// if reloaded, spawn and reset reload counter
				if (dropReloadCounter == 0) {
					// see if the delay has passed before dropping again
					if (dropDelayCounter > dropDelayTime) {
						// reset the drop counter, making the update function count the time from 0
						dropReloadCounter = Time.deltaTime;
						dropsLeft--;
						
						// call up the enemy type manager with the option of dropping what
						// the parameter is passed as an object based on the random roll
						Managers.Spawn.dropEnemy(gameObject, RandomizeDrop());
					}
					else {
						dropDelayCounter += Time.deltaTime;
					}
				}
				// if not loaded up, reload
				else {
					dropReloadCounter += Time.deltaTime;
					if (dropReloadCounter > dropReload) {
						dropReloadCounter = 0;
					}
				}
			}
		}
	}	
		
	private string RandomizeDrop() {
		// randomize drop entity from the current entities in drop list
		int select = Random.Range(0, enemiesDropped.Length);
		
		return enemiesDropped[select];
	}
	
	#endregion
}
