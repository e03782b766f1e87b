using UnityEngine;

public class EnemyInfantry : EnemyEntity {
	// variables
	private EnemyEntity parachute;
	private float parachuteOpenTime;
	private float parachuteCounter;
	private bool parachuteOpened;
	private float rotationTime;
	private float rotationTimeCounter;
	private float rotationDir;
	private float rotationSpeed;
	private float glidingSpeed;
	
	public override void initialize() {
		// private variables
		Infantry infanterySpecs = Constants.Enemy.infantry[Constants.Enemy.stringEnemyType[name].arrayKey];
		hitpoints = infanterySpecs.hitpoints + (infanterySpecs.hitpointsPerLevel * GlobalVars.level);
		scrapReward = infanterySpecs.scrapReward;
		enemySkin = infanterySpecs.enemySkin;
		sizeMod = infanterySpecs.size;
		glidingSpeed = infanterySpecs.glidingSpeed;
		
		// parachute rotation related variables
		rotationTime = 0.5f; // 500ms
		// Starting halfway through the swing makes the first sway half as long, so the swaying
		// stays centred on upright.
		rotationTimeCounter = 0.25f;

		rotationDir = 1;
		rotationSpeed = 12;
		// Starting downward speed for the jump; it then grows by 240 per second.
		fallingSpeed = 40;
		
		// when the parachute will be opened when soldier has left the helicopter
		parachuteOpenTime = 0.8f; // in seconds
		parachuteCounter = 0;
		
		// initial state upon entity creation, not when it is entering play through the enemyHandler
		state = "jumping";
		moveSpeed = 120;
		
		// this initialize function inherits the super initialize function from the overall enemyentity
		base.initialize ();
	}
	
	public override void updateFunction () {
		// STATES/FUNCTIONS
		switch (state) {
			
		case "jumping":
			// fall like a regular character
			fallingSpeed += 240 * Time.deltaTime;
			transform.Translate(glidingSpeed * Time.deltaTime, -fallingSpeed  * Time.deltaTime, 0);
				
			parachuteCounter += Time.deltaTime;
			
			// open parachute closer to the ground f.ethe entry in this state so it opens correctly above the body
			if (parachuteCounter > parachuteOpenTime-0.2f && parachuteOpened == false) {
				// make the parachute spawn above the soldier so it stay behind the body
				float parachuteHeight = 25;
				
				parachute = Managers.Gameplay.spawnParachute("Enemy Parachute", parachuteHeight, this.gameObject);
				
				// because spawn parachute is called upon to create the parachute, it needs to be set right away
				// and not wait until gliding comes later
				parachuteOpened = true;
			}
			
			// open the parachute
			if (parachuteCounter > parachuteOpenTime) {
				state = "gliding";
			}
			break;
			
			// when the parachute is open
		case "gliding":
			// Rotation objects from side to side based on a timer counter and switches
			rotationTimeCounter += Time.deltaTime;
			// The sway direction flips every 0.5 s at 12 degrees per second, so the sway spans
			// about 6 degrees.
			if (rotationTimeCounter > rotationTime) {
				rotationDir *= -1; // switch rotation direction to oppisite
				rotationTimeCounter = 0;
			}
			
			// rotate the characters body and parachute in one rigid body
			transform.Rotate(0, 0, rotationDir*rotationSpeed*Time.deltaTime);

			// fall back, not down
			transform.Translate(-glidingSpeed*Time.deltaTime, -GlobalVars.glideSpeed*Time.deltaTime, 0, Space.Self);
 			
			// check if the entity has reached the ground
			if (transform.position.y <= 90) {
				// switch to traverse mode
				state = "walking";
				
				// remove the parachute
				parachute.removeParachute();
				
				// revert the angle back to normal to make infantry run correctly
				transform.localEulerAngles = new Vector3(0,0,0);
			}
			break;
			
		case "falling":
			ActionFalling();
			break;
		
		case "walking":
			// call the function to drive towards the player
			ActionDrivingTowards();
			break;
			
		case "dying":
			// individual enemy deaths
			// blast animation
			ParticleFireExplosion();
			ParticleWhiteFlashes();
			ParticleRedMetal();
			ParticleBlackMetal();
			// audio of exploding enemy
			AudioManager.Play(AudioManager.SFX.EXPLOSION_AIR);
			break;	
		}
		
		// call the super updateFunction by key word so functions in both classes can be nestled together
		// and attributes inherited from the original enemyentity class
		base.updateFunction();
	}

	public override void enemyHit (float damage) {
		base.enemyHit(damage);
	}

}
