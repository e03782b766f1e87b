using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base for every enemy: holds the shared state machine, damage and flash, death sequence, particle
/// helpers and movement actions. Subclasses fill the stats in initialize before calling
/// base.initialize, and call base.updateFunction at the end of their own update.
/// </summary>
public class EnemyEntity : MonoBehaviour {
	// player and turret references
	protected GameObject playerEntity; // player
	protected GameObject playerBasicTurret; // basicturret
	
	// the type of enemy from the EnemyType class
	protected EnemyType enemyType;
	
	protected PlayerCombat playerEntityScript;
	
	// the parent of an enemy entity like parachute or cargo
	protected EnemyEntity enemyParent;
	
	// object related to animations
	public GameObject completeObject;
	public GameObject operationalObject;
	public GameObject destroyedObject;
	public GameObject hitbox;
	public GameObject animationObject;
	
	// list of gameobject parts of the enemy that spawn bullets, f.ex. tank turrets
	public List<GameObject> enemyObjectParts = new List<GameObject> (); // needed as an array of gameobjects
	
	 // skin of the enemy
	public EnemySkin enemySkin = EnemySkin.Grey;
	
	protected int enemyLevel;
	protected int enemyRole;
	
	 // health of the entity
	protected float hitpoints;
	
	// how much scrap this enemy gives
	protected float scrapReward;
	
	// in which direction the enemy is moving
	protected int moveDir;
	protected int drivingDir;
	protected float turnDrivingDirAt; // when an airplane isn't moving past another fighter anymore
	

	// needed for knowing when an enemy is starting to fall
	// used to determine the time for special actions that last a while
	protected float deathTime;
	// counter is used to count how long the enemy is at the top of the screen after death
	// if the enemy stays on the screen for too long, it will explode in the air and be destroyed
	protected float deathCounter;
	// tells if enemy is dying or if it has died
	protected bool dyingAction;
	
	// a string stating what state or phase the enemy is in
	protected string state;
	
	// how fast the enemy is falling/rising
	// used when a fighter is dived towards the player
	protected float currentSpeed;
	protected float fallingSpeed;
	
	// resize the enemy
	public float sizeMod;
	
	// if a vehicle has hit the player so it won't hit multiple times during a sequence insert
	protected bool hasHitPlayer;
	
	// flying speed for fighters and helicopters
	protected float moveSpeed;
	// speed at which the fighters can see the player
	protected float homingSpeed;
	protected EnemyEntity cargo;
	// how much and which way does the fighter deviate when falling
	private float fallingDirection;
	// is the enemy commanded to retreat to the left side of screen
	protected bool retreatOrdered;
	
	// in which spawn height range will enemies spawn
	protected bool isCargoCarrier;
	public float spawnHeight;
	protected float spawnHeightMax;
	protected float spawnHeightMin;
	
	// object used for smoke particle effects when aircraft is falling until it explodes or hits the ground
	protected GameObject smoke;
	protected float smokeTime;
	protected float smokeCounter;
	
	// store the weapon type that last damaged the enemy
	public ProjectileType lastHitByWeapon;
	
	public int missilesLocked; // amount of missiles locked on to an enemy
	
	
	// used for syncing up damage and animations
	private float delayedDamageValue;
	private float delayedDamageTime;
	private float delayedDamageCounter;
	private ProjectileType delayedDamageSource;
	
	// materials and renderers
	private Material whiteMaterial;
	private List<Material> baseMaterial = new List<Material> ();
	private Renderer[] myRenderer;
		
	// marker showing if this helicopter is the target of the player weapons
	public GameObject targetParticle;
	
	private float yMod;

	// put in obscene stuff that is being checked in the update function when the object is made
	// because else the stuff might not exist before the object is actually created, causing error checking
	public virtual void initialize () {
		// switch skins with foreach() in order to get shared materials to render in one draw call
		// skin and forign important stuff
		foreach (Renderer part in GetComponentsInChildren<Renderer>()) {
			// check for the skin needed based on the enemytype enum from EnemyType class
			switch (enemySkin) {
				// Only the grey skin swaps a material; any other skin keeps the prefab's
				// materials. Every renderer gets the same shared material, so the parts can be
				// drawn together.
				case EnemySkin.Grey:
					// assign the right material group
					part.sharedMaterial = Resources.Load("Materials/Enemies 2") as Material;
					break;
				default:
					break;
			}
		}
		
		// the default size modifier is 1
		if (sizeMod != 0) {
			// A sizeMod of 0 means "not set". It is stored as 1 because the off-screen margin in
			// updateFunction is 100*sizeMod, and 0 would despawn the enemy right at the screen
			// edge.
			gameObject.transform.localScale = new Vector3(sizeMod, sizeMod, 1);
		}
		else {
			sizeMod = 1;
		}
		
		// Gap in seconds between smoke puffs while crashing.
		smokeTime = 0.2f;
		
		// Found by name, so these objects must exist under exactly these paths before any enemy is
		// initialised; otherwise the GetComponent call below fails.
		playerEntity = GameObject.Find("Player Vehicle");
		
		playerBasicTurret = GameObject.Find("Player Vehicle/Bottom/Center/Basic Turret");
		
		playerEntityScript = playerEntity.GetComponent<PlayerCombat>();
		
		whiteMaterial = Resources.Load("Materials/WhiteMaterial") as Material;
		
		myRenderer = GetComponentsInChildren<Renderer>();
		
		// check which way the sprite should face
		if (moveDir == -1) {
			// Mirrors the sprite for enemies entering from the other side. This relies on moveDir
			// being set through SetMoveDir before initialize.
			completeObject.transform.Rotate(0.0f, 180.0f, 0.0f);
		}
		
		// operational object is the object that the player sees, the front of a vehicle, the full body of a airplane etc.
		if (operationalObject != null) {
			// is set to operational soon after initialization since an enemy is made and not for placement
			operationalObject.transform.position = new Vector3(operationalObject.transform.position.x, operationalObject.transform.position.y, LayerControl.enemyPosZ[enemyType]);
		}
		

		// destroyed object is the object shown when the enemy hits the ground
		if (destroyedObject != null) {
			// Only z changes, which puts the destroyed graphic on the depth layer listed for this
			// enemy type.
			destroyedObject.transform.position = new Vector3(destroyedObject.transform.position.x, destroyedObject.transform.position.y, LayerControl.enemyPosZ[enemyType]);

		}
		
		// set the default object to be the non destroyed object
		operationalObject.SetActive(true);
		
		if (destroyedObject != null) {
			destroyedObject.SetActive(false);
		}
		
		// find the default material of each part, in the order of myRenderer, for NormalTexture
		foreach (Renderer part in myRenderer) {
			baseMaterial.Add(part.sharedMaterial);
		}
		
		// the enemy is not dying diring the spawn
		dyingAction = false;
	}
	
	// the virtual though standard functions
	public virtual void updateFunction () {
		// check missile check amount 
		missilesLocked = 0;
		
		// despawn if reaching below a certain x-coordinate
		if (transform.position.x < (-100*sizeMod) || transform.position.x > (GlobalVars.screenWidth+100*sizeMod) ) { // if the object is too far off the screen left or right on the x scale
			// Destroy takes effect at the end of the frame, so the rest of this update still runs
			// for a despawned enemy.
			Destroy(gameObject);
		}
		
		switch (state) {
		case "dying":
			// destory target particle since the entity is dying
			// needs to be removed becauses target particle is defined by the rock and no from the enemy itself
			if (targetParticle) {
				// The marker is removed as soon as the enemy is dying, so the player cannot keep
				// targeting a wreck.
				Destroy(targetParticle);
			}

			// count in second how long the entity has been falling
			deathCounter += Time.deltaTime;
			
			// check if the object has fallen for a too long time
			// the entity gets destroyed during one of these checks
			if (deathCounter > deathTime) {
				// deathTime is the limit on a fall; a wreck still in the air after that many
				// seconds is removed without a ground explosion.
				Destroy(gameObject);
			}
			
			// if the enemy is falling during a dying action and is at its destroyed object position
			// like on the ground. This is so if the entity for example has a plane fall sequence of several seconds
			// the submitted explosion function will be called upon when it reach the ground
			if (transform.position.y < 90) {
				
				// particles of exploding enemy animation
				ParticleFireExplosion();
				// y below 90 counts as ground level here, matching the checks in ActionHoming,
				// ActionFalling and the infantry glide.
				ParticleWhiteFlashes();
				ParticleRedMetal();
				ParticleBlackMetal();
				
				// audio of exploding enemy
				AudioManager.Play(AudioManager.SFX.EXPLOSION_AIR);

				// detroy gameobject
				Destroy(gameObject);
			}
			break;
		}
		
		// enemy fired by a projectile but with a delay
		// is used to sync the damage with the animation, like an explosion time
		if (delayedDamageTime > 0) {
			// The damage waits until delayedDamageTime seconds have passed since SetDelayedDamage.
			// It is applied only while the enemy still has hitpoints; if it is already dead, the
			// pending values are left as they are.
			delayedDamageCounter += Time.deltaTime;
			
			// Checked every frame, so the damage lands on the first frame after the delay, not
			// exactly at it.
			if (delayedDamageCounter > delayedDamageTime && hitpoints > 0) {
				// set the type of projectile that last hit the enemy
				lastHitByWeapon = delayedDamageSource;
				
				// apply the damage
				enemyHit(delayedDamageValue);
				
				// reset all the variables
				delayedDamageTime = 0;
				// Zeroing the time disables this block until SetDelayedDamage is called again.
				delayedDamageValue = 0;
				delayedDamageCounter = 0;
			}
		}
	}
	
	// this is the function that is being called when the enemy is struck by a bullet, missile etc.
	public virtual void enemyHit(float damage) {
		// reduce the hitpoints by damage
		hitpoints -= damage;
		
		// change the state of the handler when the enemy is destroyed to its destroyed state
		// then the handler can check on this state as an event for adding scrap upon destruction
		// the enemy is only changed into the dying state if it is not already in such state
		if (hitpoints <= 0 && state != "dying") {
			// The state check makes the destroy report, scrap reward and explosion sound happen
			// only once, even if more hits arrive during the fall.
			state = "dying";
			
			// Call to the enemy type manager with the type of enemy, their level, scrap reward
			// and the point of destruction sending them back if they will be rendered
			Managers.Gameplay.enemyDestroyed(enemyType, enemyLevel, scrapReward, transform.position, lastHitByWeapon, gameObject);
			
			// play the explosion that the entity just died in
			AudioManager.Play(AudioManager.SFX.EXPLOSION_AIR);
			
			// if the enemy has a cargo get some values such as thrown out of the helicopter or destroyed
			if (cargo) {
				// if the cargo is not dying then it should fall, when the parent is destroyed
				if (cargo.state != "dying") {
					// A cargo that is already dying keeps that state; otherwise it switches to its
					// own free fall.
					cargo.state = "falling";
				}
				
				// set the cargo to have no parent so it wont be destroyed
				cargo.transform.parent = null;
			}
		}
		
		
		// set temp material to white on all parts with material and set bool
		bool makeWhite = false;
		
		// Every hit, including ones after death, flashes all parts white for 0.1 s. Because the
		// material is shared, the flash also affects other objects that use the same material
		// asset.
		foreach (Renderer part in myRenderer) {
			part.sharedMaterial = whiteMaterial;
			makeWhite = true;
		}
		
		// start invoking the coroutine to turn back to normal after a while
		if (makeWhite) {
			// The restore goes through Invoke by name, so NormalTexture must stay a parameterless
			// method with this exact name.
			Invoke("NormalTexture", 0.1f);
		}
	}
	
	// subfunction made apart from enemyhit to make it easier to invoke, invoke doesn't work well with parameters
	private void NormalTexture() {
		int i = 0;
		foreach (Renderer part in myRenderer) {
			// set the material back to regular
			part.sharedMaterial = baseMaterial[i++];
		}
	}
	
	// call the function to have one object look at the the another based on their position
	// and the speed it should take to turn towards the second object
	public virtual void lookAt (GameObject object1, GameObject object2, float turnSpeed) {
		// repeatedly readjust the z -angle of object 1 with the error margine of 360-degree angles
		// this is to make sure the values are into acceptable range
		if (object1.transform.eulerAngles.z > 360) {
			// These wraps keep object1's z angle within 0..360 before the difference is taken.
			object1.transform.eulerAngles = new Vector3(0, 0, object1.transform.eulerAngles.z -360);
		}
		if (object1.transform.eulerAngles.z < 0) {
			object1.transform.eulerAngles = new Vector3(0, 0, object1.transform.eulerAngles.z + 360);
		}
		
		// calculate the arc tangens angle between the positions of the objects
		float angle = Mathf.Atan2( (object1.transform.position.y) -object2.transform.position.y, 
			                      (object1.transform.position.x) -object2.transform.position.x) * 180 / Mathf.PI -180;
		
		// make sure the result is within the 360 degree limit
		if (angle > 360) {
			angle -= 360;
		}
		if (angle < 0) {
			angle += 360;
		}
			
		// A turnSpeed of 0 means snap to the target angle at once instead of turning gradually.
		if (turnSpeed == 0) {
			object1.transform.eulerAngles = new Vector3(0, 0, angle);
		}
		else {
			// calculate the direction that the turretObject should turn
			float differenceAngle = object1.transform.localEulerAngles.z - angle;
			
			// move away the discrepancies in angles so the values are even
			if (differenceAngle < -180) {
				// Folds the difference into -180..180 so the turn always takes the short way
				// round.
				differenceAngle += 360;
			}
			if (differenceAngle > 180) {
				differenceAngle -= 360;
			}
			
			// if the difference Angle is smaller than 0 check if the object is turned enough
			if (differenceAngle < 0) {
				// Degrees allowed this frame. Example: turnSpeed 15 and a frame of 0.02 s give 0.3
				// degrees.
				float turned = turnSpeed * Time.deltaTime;
				
				// if at the border turned the right amount, make the turn the exact amount
				if (differenceAngle+turned > 0) {
					// If this frame's step would overshoot, the angle is set exactly to the target
					// so it does not oscillate.
					object1.transform.localEulerAngles = new Vector3(0, 0, angle);
				}
				// if still more to turn, rotate
				else {
					// moveDir is part of the rotation, so mirrored enemies turn the opposite way.
					object1.transform.Rotate (0, 0, moveDir * turnSpeed * Time.deltaTime);
				}
			}
			// if the difference Angle is bigger than 0 check if the object is turned enough
			if (differenceAngle > 0) {
				float turned = -turnSpeed * Time.deltaTime;
				
				// if at the border turned the right amount, make the turn the exact amount
				if (differenceAngle+turned < 0) {
					object1.transform.localEulerAngles = new Vector3(0, 0, angle);
				}
				// if still more to turn, rotate
				else {
					object1.transform.Rotate (0, 0, moveDir * -turnSpeed * Time.deltaTime);
				}
			}
		}
	}

	// calculate if player is in range the helicopter in question
	public bool playerRadiusCollision(float dist) {
		// check the distance in float units
		if (Vector3.Distance(transform.position, playerEntity.transform.position) < dist) {
			// The distance includes z, so the layer depth counts towards the radius.
			return true;
		}
		
		return false;
	}
	
	public void SetRole (int pRole) {
		enemyRole = pRole;
	}
	
	public void SetName (string pName) {
		gameObject.name = pName;
	}
	
	// set the way the fighter should move initially
	public void SetMoveDir (int dir) {
		moveDir = dir;
	}
	
	// subfunction for setting the cargo for a helicopter
	public void SetCargo (EnemyEntity cargoScript) {
		// A cargo carrier never drops troops and never obeys CommandRetreat.
		cargo = cargoScript;
		
		// set this helicopter to be a cargo carrying helicopter
		isCargoCarrier = true;
	}
	
	// subfunction that destroys the parachute, making the cargo fall
	public void parachuteDestroyed() {
		// initiate cloth particles from the parachute only
		ParticleCloth();
		
		// set the falling state to activate in the update function
		state = "falling";
		
		// initial speed of parachute is 120, try to mimic that speed
		fallingSpeed = 120;
	}
	
	// get the parent of an entity for example a parachute's helicopter parent
	public void setParent (GameObject passedParent) {
		// get the parent script
		enemyParent = passedParent.GetComponent<EnemyEntity>();
		
		// set the actual parent
		transform.parent = passedParent.transform;
	}
	
	// end script
	public void removeParachute() {
		Destroy(gameObject);
	}
	
	#region get functions
	// a subfunction used for retrieving the hitpoints of a enemyEntity
	// used in calculate loot found in gatechecker
	public float getHitpoints() {
		return hitpoints;
	}
	
	public string getState() {
		return state;
	}
	#endregion

	/* 
	 * SUBFUNCTIONS FOR STATES
	 * USED IN THE updateFunction
	 */
	
	// homing towards the player
	protected void ActionHoming () {
		// move in the X axis
		transform.Translate(moveDir * moveSpeed * Time.deltaTime, 0, 0);

		// check if looking at the player after moving. rotate accordingly
		lookAt (gameObject, playerBasicTurret, homingSpeed);
		
		// check if close enough to the player. If so, explode upon it
		if (Vector3.Distance(playerEntity.transform.position, transform.position) < 80) {
			// Scrap is zeroed before the self-kill, so a suicide hit reports no reward.
			scrapReward = 0;
			// Dealing its full hitpoints makes hitpoints 0, which triggers the dying transition in
			// enemyHit.
			enemyHit(hitpoints);
			playerEntityScript.playerHit();
			ParticleFireExplosion();
			ParticleWhiteFlashes();
			AudioManager.Play(AudioManager.SFX.EXPLOSION_AIR);
		}

		// if the enemy has travelled past the bottom border
		if (transform.position.y < 90) {
			// Hitting the ground while homing also kills the enemy without any reward.
			scrapReward = 0;
			enemyHit(hitpoints);
			ParticleFireExplosion();
			ParticleWhiteFlashes();
			AudioManager.Play(AudioManager.SFX.EXPLOSION_AIR);
		}
	}
	
	// flying towards the ground
	protected void ActionFalling () {
		// movement
		// currentSpeed is for controlling the drop speed  with streams of particle explosions over time
		// defined in the subclasses of some enemies
		fallingSpeed += 240 * Time.deltaTime;
		// Drifts left at a tenth of the current hull speed, so a falling body trails behind the
		// moving player.
		transform.Translate(-GlobalVars.hullSpeed[GlobalVars.itemLevel[ItemType.Hull]]*Time.deltaTime/10, -fallingSpeed  * Time.deltaTime, 0);
		
		// if the fighter reaches ground level, remove it and explodeFU!
		// destroyedObject is still owned by the entity but this affects the position of the various explosions
		if (transform.position.y <= 90) {
			// particles of exploding enemy animation
			ParticleFireExplosion();
			ParticleWhiteFlashes();
			ParticleRedMetal();
			ParticleBlackMetal();
			
			// audio of exploding enemy
			AudioManager.Play(AudioManager.SFX.EXPLOSION_AIR);
			
			// enemy was not struck, just fell to the ground so scrapReward is set back to normal
			Managers.Gameplay.enemyDestroyed(enemyType, enemyLevel, scrapReward, transform.position, ProjectileType.None, gameObject);
			
			// remove enemy
			Destroy(gameObject);
		}
		
	}
	
	// homing towards the player, used for tanks
	protected void ActionDrivingTowards () {
		// move in the X axis
		transform.Translate(moveDir * moveSpeed * Time.deltaTime, 0, 0);
		
		// animation for moving
		animationObject.animation.Play();
		
		// check if close enough to the player. If so, explode upon it
		if (hasHitPlayer == false) {
			// Only checked while hasHitPlayer is false; on contact the enemy damages the player
			// and removes itself.
			if (Vector3.Distance(playerEntity.transform.position, transform.position) < 80) {
				playerEntityScript.playerHit();
				
				// particles of exploding enemy animation
				ParticleFireExplosion();
				ParticleWhiteFlashes();
				ParticleRedMetal();
				ParticleBlackMetal();
				
				// audio of exploding enemy
				AudioManager.Play(AudioManager.SFX.EXPLOSION_AIR);
				
				Destroy(gameObject);
			}
		}
	}
	
	// used for ground based enemies driving towards the player and away from the player and each other
	protected void ActionDrivingTogether () {
		// check which direction the turret should drive in
		if (transform.position.x-playerEntity.transform.position.x < 200 && drivingDir == moveDir) { // too close to the player and not driving away
			// Reverses when within 200 units in front of the player, and again near the right
			// edge. The direction changes only once per approach because each check requires the
			// current direction.
			drivingDir *= -1;
			
		}
		// driven too far away
		if (transform.position.x > (GlobalVars.screenWidth - 100) && drivingDir != moveDir) {
			drivingDir *= -1;
		}
		
		// move the ground base enemy
		transform.Translate(drivingDir*-moveSpeed*Time.deltaTime, 0, 0);
	}
	
	// sometimes entities only crash when they are destroyed, this function has it fall towards the ground
	// with deviated angles and explosion effects as well as smoke trailing it
	protected void ActionCrashing () {
		// change the graphics and deviate the entity from its fall
		if (dyingAction == false) {
			// deviate from the original angle by this much
			fallingDirection = ((Random.value * 60) - 30);
			
      // change the sprite
			operationalObject.SetActive(false);
			// Assumes destroyedObject and hitbox are set on any prefab that crashes.
			destroyedObject.SetActive(true);
			
			// set the flag to false to avoid spamming the graphical change
			// also to avoid flashes in the explosion particle effects
			dyingAction = true;
			
			// get rid of the hitbox as well
			hitbox.SetActive(false);
			
			// aircraft's flying until they reach the ground through a crash so explosion
			// also takes place here and it is a sequence so it is not in the enemyHit function
			ParticleFireExplosion();
			ParticleWhiteFlashes();
			ParticleRedMetal();
			ParticleBlackMetal();
			
		}
		
		// perform the falling
		// rotate
		transform.Rotate(0.0f, 0.0f, moveDir * fallingDirection * Time.deltaTime);

		// fall
		fallingSpeed += 240 * Time.deltaTime;
		// The movement is in local space, so the random spin bends the fall into a curve.
		transform.Translate(moveDir * moveSpeed * Time.deltaTime, -fallingSpeed  * Time.deltaTime, 0, Space.Self);
		
		// Puffs are separate objects, not children, so the trail stays where it was spawned.
		ParticleSmoke();
	}
	
	
	/*
	 * HELPER FUNCTIONS
	 */
	// The actual particle effect instatiation for explosions for fire
	protected void ParticleFireExplosion () {
		GameObject particle;
		
		particle = Instantiate(Resources.Load("Particle/explosion_fire1"),
		                           new Vector3 (transform.position.x, transform.position.y, -10), Quaternion.identity) as GameObject;
		particle.name = "Fire Explosion";
	}
	
	// white flashes
	protected void ParticleWhiteFlashes () {
		GameObject particle;
		
		particle = Instantiate(Resources.Load("Particle/particles_explosion_white"),
		                           new Vector3 (transform.position.x, transform.position.y, -15), Quaternion.identity) as GameObject;
		particle.name = "White Flashes";
	}
	
	protected void ParticleRedMetal () {
		GameObject particle;
		particle = Instantiate(Resources.Load("Particle/metal_red1"),
		                           new Vector3 (transform.position.x, transform.position.y, -10), Quaternion.identity) as GameObject;
		particle.name = "Red Metal";
	}
	
	protected void ParticleBlackMetal () {
		GameObject particle;
		
		particle = Instantiate(Resources.Load("Particle/metal_black1"),
		                           new Vector3 (transform.position.x, transform.position.y, -10), Quaternion.identity) as GameObject;
		particle.name = "Black Metal";
	}
	
	// particle effect for taking out the parachute
	protected void ParticleCloth() {
		GameObject particle = Instantiate(Resources.Load("Particle/particles_cloth"),
		                           new Vector3 (transform.position.x, transform.position.y+50.0f, -10), Quaternion.identity) as GameObject;
		
		particle.name = "Cloth";
	}
	
	// needed to set the Z value for different layers, back, middle and front
	protected void ParticleEnemyMarker () {
		GameObject particle;
		
		// set a new particle instance with the particle marker
		particle = Instantiate(Resources.Load("Particle/particles_enemy_attack"),
		                           new Vector3 (transform.position.x, transform.position.y, 50), Quaternion.identity) as GameObject;
		
		// set the particle as a child of the enemy for when the enemy moves and to destroy target on death
		// set the object name for when it needs to be destroyed
		particle.name = "Enemy Marker";
		// As a child, the marker follows the enemy and is destroyed with it.
		particle.transform.parent = gameObject.transform;
	}
	
	// smoke is used when aircraft falls towards the ground by themselves
	protected void ParticleSmoke () {
		// check the smoke counter if 0, to set smoke and mark it
		if (smokeCounter == 0) {
			// add a smoke particle explosion to the fighter, not as a child so voe doesn't turn with it
			smoke = Instantiate(Resources.Load("Particle/smoke1"),
		                           new Vector3 (transform.position.x, transform.position.y, -10), Quaternion.identity) as GameObject;
			smoke.name = "Smoke";
			// The counter starts at one frame, so the next puff comes once smokeTime (0.2 s) has
			// passed.
			smokeCounter = Time.deltaTime;
		}
		else {
			// count the timer until it reaches smokeTime, then set smokecounter to 0 to enable spawning new instantiations
			smokeCounter += Time.deltaTime;
			if (smokeCounter > smokeTime) {
				smokeCounter = 0;
			}
		}
	}
	
	// function mimics the one in EnemyHandler but allows setting on a per-object-basis instead of for one global
	public void CommandRetreat() {
		// Dying enemies and cargo carriers ignore the order.
		if (state != "dying" && !isCargoCarrier) {
			retreatOrdered = true;
		}
	}
	
	public void SetEnemyType(EnemyType pEnemyType) {
		enemyType = pEnemyType;
	}
	
	public EnemyType GetEnemyType() {
		return enemyType;
	}
	
	public void SetDelayedDamage(float pDamage, float pTime, ProjectileType pSource) {
		// The damage is applied later by updateFunction; a second call before it lands replaces
		// the pending values.
		delayedDamageValue = pDamage;
		delayedDamageTime = pTime;
		delayedDamageSource = pSource;
	}
	
	protected void randomizeHeight () {
		// set a default value if the enemy height is not already predeclared
		if (spawnHeight == 0) {
			// A height of 0 means "pick one". Example: min 100, max 300 and Random.value 0.5 give
			// 200, floored to a whole unit.
			spawnHeight = Mathf.Floor(Random.value * (spawnHeightMax - spawnHeightMin) + spawnHeightMin);
			
			transform.position = new Vector3 (transform.position.x, spawnHeight, transform.position.z);
		}
	}
}
