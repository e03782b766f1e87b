/*
 * A tank enemy that jumps in, spawns a parachute, glides down swaying, and on landing drops the
 * parachute and drives using the base ActionDrivingTowards. The state moves from "jumping" through
 * "gliding" to "walking", with "falling" and "dying" handled per frame. The parachute comes from
 * Managers.Gameplay.spawnParachute and is kept so it can be removed on landing.
 */
using UnityEngine;

public class EnemyTank : EnemyEntity
{
	
	EnemyEntity parachute;
	private bool parachuteOpened;
	private float parachuteOpenTime;
	private float parachuteCounter;
	
	private float rotationTime;
	private float rotationTimeCounter;
	private float rotationDir;
	private float rotationSpeed;

	float parachuteOffsetY;

	float glidingSpeed;
	
	
	
	public override void initialize()
	{
		Tank enemyStats = Constants.Enemy.tank[Constants.Enemy.stringEnemyType[name].arrayKey];
		hitpoints = enemyStats.hitpoints + enemyStats.hitpointsPerLevel * GlobalVars.level;
		scrapReward = enemyStats.scrapReward;
		enemySkin = enemyStats.enemySkin;
		
		sizeMod = enemyStats.size;
		
		glidingSpeed = enemyStats.glidingSpeed;
		
		rotationTime = .5f;
		// Starting the counter at half of rotationTime makes the first sway 0.25 s and later ones
		// 0.5 s, so at 12 degrees per second it rocks between about -3 and +3 degrees.
		rotationTimeCounter = .25f;
		rotationDir = 1;
		rotationSpeed = 12;

		fallingSpeed = 40;

		parachuteOpenTime = .8f;
		parachuteCounter = 0;

		state = "jumping";

		moveSpeed = 120.0f;

		parachuteOffsetY = 25;
		
		base.initialize();
	}
	
	public override void updateFunction()
	{	
			switch (state)
			{
			case "jumping":
				fallingSpeed += 240 * Time.deltaTime;
				// Jumping moves in local space at +glidingSpeed, while gliding moves in world
				// space at -glidingSpeed.
				transform.Translate(glidingSpeed * Time.deltaTime,-fallingSpeed * Time.deltaTime,0);

				parachuteCounter += Time.deltaTime;

				// The parachute is spawned at 0.6 s, 0.2 s before gliding starts.
				if (parachuteCounter > parachuteOpenTime - 0.2f && parachuteOpened == false)
				{
					parachute = Managers.Gameplay.spawnParachute("Enemy Parachute Big", parachuteOffsetY, gameObject);
					parachuteOpened = true;
				}
				if (parachuteCounter > parachuteOpenTime)
					state = "gliding";
				break;
			case "gliding":
				transform.Translate(-glidingSpeed * Time.deltaTime,-GlobalVars.glideSpeed * Time.deltaTime,0,Space.World);

				rotationTimeCounter += Time.deltaTime;
				if (rotationTimeCounter > rotationTime)
				{
					rotationDir *= -1;
					rotationTimeCounter = 0;
				}
				transform.Rotate(0,0,rotationDir * rotationSpeed * Time.deltaTime);
				
				// Landing height 90 matches the kamikaze crash height; the angle is reset so the
				// tank drives level.
				if (transform.position.y <= 90)
				{
					state = "walking";
					parachute.removeParachute();
					transform.localEulerAngles = new Vector3(0,0,0);
				}
				break;
			case "falling":
				ActionFalling();
				break;
			case "walking":
				ActionDrivingTowards();
				break;
			case "dying":
				ParticleFireExplosion();
				ParticleWhiteFlashes();
				ParticleRedMetal();
				ParticleBlackMetal();
				AudioManager.Play(AudioManager.SFX.EXPLOSION_AIR);
				break;
			}
			
			base.updateFunction();			
	}
	
	public override void enemyHit(float damage)
	{
		base.enemyHit(damage);
	}
}
