using UnityEngine;

/*
 * Fighter
 * SPECIFIC ACTIONS
 * INHERITED FORM ENEMYENTITY SCRIPT
 */
public class EnemyFighter : EnemyEntity {
	// private variables
	private int numberOfBombs;
	private float dropDelayMin;
	private float dropDelayMax;
	private float dropDelayTime;
	private float dropDelayCounter;
	private string bombType;
	
	// Initilization
	public override void initialize () {
		// get variables
		Fighter fighterSpecs = Constants.Enemy.fighter[Constants.Enemy.stringEnemyType[name].arrayKey];
		// Stats scale with the global level. Example: 10 base plus 2 per level at level 3 gives 16
		// hitpoints.
		hitpoints = fighterSpecs.hitpoints + (fighterSpecs.hitpointsPerLevel * GlobalVars.level);
		scrapReward = fighterSpecs.scrapReward;
		enemySkin = fighterSpecs.enemySkin;
		moveSpeed = fighterSpecs.flySpeed + (fighterSpecs.flySpeedPerLevel * GlobalVars.level);
		bombType = fighterSpecs.bombType;
		spawnHeightMin = fighterSpecs.spawnHeightMin;
		spawnHeightMax = fighterSpecs.spawnHeightMax;
		dropDelayMin = fighterSpecs.dropDelayMin;
		dropDelayMax = fighterSpecs.dropDelayMax;
		numberOfBombs = fighterSpecs.numberOfBombs;
		sizeMod = fighterSpecs.size;
		deathTime = 3; // time falling until exploding
		
		// Fighters with bombs dive toward the player; those without just fly across.
		if (numberOfBombs > 0) {
			// bombs, start in 'home position'
			state = "diving";
		}
		else {
			// if not, move normally
			state = "entering";
		}
		
		// Must run before base.initialize so the sprite is placed at its spawn height before
		// layers and direction are set.
		randomizeHeight();
		
		// randomize the delay to drop
		dropDelayTime = ((Random.value * (dropDelayMax-dropDelayMin))+dropDelayMin);
		
		// this initialize function inherits the super initialize function from the overall enemyentity
		base.initialize ();
	}
	
	public override void updateFunction () {
		// STATES/FUNCTIONS
		switch (state) {
		case "entering":
			// just enter normally
			transform.Translate(moveDir * moveSpeed * Time.deltaTime, 0, 0);
			break;
			
		case "diving":
			// home
			base.lookAt (gameObject, playerEntity, 15);
			
			// move
			transform.Translate (-moveSpeed * Time.deltaTime, 0, 0);
			
			// attack the player
			dropDelayCounter += Time.deltaTime;
			if (dropDelayCounter > dropDelayTime) {
				// Drops once, then leaves "diving", so each fighter bombs only one time.
				Managers.Spawn.dropEnemy(gameObject, bombType);
				state = "returning";
			}
			break;
		case "returning":
			// Pulls up at 18 degrees per second while flying on.
			transform.Rotate(0,0,-18.0f * Time.deltaTime);
			transform.Translate (-moveSpeed * Time.deltaTime, 0, 0);
			break;
			
		case "dying":
			ActionCrashing();
			break;
		}
		
		base.updateFunction();
	}

	public override void enemyHit (float damage) {
		base.enemyHit(damage);
	}
}
