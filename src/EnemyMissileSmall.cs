/*
 * A small missile that starts as a child of another enemy, slides out for missileDeployTime, then
 * detaches and switches to the state named by stateAfterDeploying. "activating" drops for 0.2 s
 * before homing; "launching" flies forward while turning until missileLaunchTime, then homes. The
 * public fields are set from outside, SetVars applies the spawn offset, rotation and starting
 * speed, and SetState sets the state directly.
 */
using UnityEngine;

public class EnemyMissileSmall : EnemyEntity
{
	
	public Vector3 missileDeployMove;
	public Vector3 missileSpawnOffset;
	public Vector3 missileSpawnRotate;
	public float missileDeployTime;
	float deployCounter;
	public float missileStartSpeed;
	public float missileMaxSpeed;
	public float missileLaunchTime;
	
	public string stateAfterDeploying;
	
	float activationCounter;
	float launchCounter;
	
	public bool justCreated;
	
	EnemyEntity parentScript;
	
	public override void initialize()
	{	
		SmallMissile enemyStats = Constants.Enemy.smallMissile[Constants.Enemy.stringEnemyType[name].arrayKey];
		hitpoints = enemyStats.hitpoints + enemyStats.hitpointsPerLevel * GlobalVars.level;
		scrapReward = enemyStats.scrapReward;
		enemySkin = enemyStats.enemySkin;
		
		sizeMod = enemyStats.size;
		
		moveSpeed = enemyStats.flySpeed + enemyStats.flySpeedPerLevel * GlobalVars.level;
		homingSpeed = enemyStats.turningSpeed;
		
		// The missile must be parented under an EnemyEntity when initialized; parentScript is kept
		// after detaching.
		parentScript = transform.parent.GetComponent<EnemyEntity>();
		
		base.initialize();
	}
	
	public void SetVars()
	{
		transform.Translate(missileSpawnOffset);
	    transform.Rotate(missileSpawnRotate);
		moveSpeed = missileStartSpeed;
	}
	
	public override void updateFunction()
	{
		switch (state)
		{
		case "deploying":
			// Deploy movement is in local space and scaled by the parent's size.
			transform.Translate(missileDeployMove * parentScript.sizeMod * Time.deltaTime);
			deployCounter += Time.deltaTime;
			if (deployCounter > missileDeployTime)
			{
				ParticleEnemyMarker();
				state = stateAfterDeploying;
				transform.parent = null;
				// Seeds the activating drop, which then accelerates by 240 per second squared;
				// after 0.2 s it is about 60 + 48 = 108.
				fallingSpeed = 60;
			}
			break;
		case "activating":
			
			activationCounter += Time.deltaTime;
			if (activationCounter > 0.2f)
				state = "homing";
			else
			{
				fallingSpeed += 240 * Time.deltaTime;
				transform.Translate(0,-fallingSpeed * Time.deltaTime,0,Space.World);
			}
			
			break;
		case "launching":
			transform.Translate(moveDir * moveSpeed * Time.deltaTime,0,0);
			// Turns at 45 degrees per second, against moveDir.
			transform.Rotate(0,0,moveDir * -45 * Time.deltaTime);
			launchCounter += Time.deltaTime;
			if (launchCounter > missileLaunchTime)
				state = "homing";
			else
				ManageSpeed();
			break;
		case "homing":
			ManageSpeed();
			ActionHoming();
			break;
		case "dying":
			ParticleFireExplosion();
			ParticleWhiteFlashes();
			break;
		}
		
		// If the parent dies while the missile is still deploying, the missile is removed without
		// its own dying effects.
		if (parentScript.getState() == "dying" && state == "deploying")
			Destroy(gameObject);
		
		base.updateFunction();
	}
	
	public override void enemyHit(float damage)
	{
		base.enemyHit(damage);
	}
	
	void ManageSpeed()
	{
		// Speed moves toward missileMaxSpeed at 50 per second, while homingSpeed grows by 20 per
		// second with no cap.
		if (moveSpeed < missileMaxSpeed)
			moveSpeed += 50 * Time.deltaTime;
		else if (moveSpeed > missileMaxSpeed)
			moveSpeed -= 50 * Time.deltaTime;
		
		homingSpeed += 20 * Time.deltaTime;
	}
	
	public void SetState(string pState)
	{
		state = pState;
	}
	
}
