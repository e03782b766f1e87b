/*
 * A flying enemy that drifts in along x while bobbing up and down, then past a random x switches
 * to a weaving dive and explodes on reaching the player or the ground. initialize reads per-type
 * stats and sets the motion constants before calling base.initialize. updateFunction runs the part
 * for the current state ("entering", "attacking", "dying") and then always calls the base update,
 * which shares the inherited state, hitpoints and scrapReward fields.
 */
using UnityEngine;

public class EnemyKamikaze : EnemyEntity
{
	
	private float flySpeed;
	private float attackPosition;
	
	private float bobbingSpeed;
	private float bobbingSpeedMax;
	private float bobbingSpeedMod;
	private float bobbingDirection;
	
	private float attackingSpeedX;
	private float attackingSpeedModX;
	private float attackingSpeedY;
	private float attackingSpeedMaxY;
	private float attackingSpeedModY;

	private float attackingDirectionX;
	private float attackingDirectionY;
	private float attackingHeight;
	private float attackingWidth;
	
	private float reloadCounter;
	
	public override void initialize()
	{
		// The GameObject's name selects the stats entry through stringEnemyType.
		Kamikaze enemyStats = Constants.Enemy.kamikaze[Constants.Enemy.stringEnemyType[name].arrayKey];
		// Hitpoints grow linearly with level, e.g. 10 base + 2 per level at level 3 gives 16.
		hitpoints = enemyStats.hitpoints + enemyStats.hitpointsPerLevel * GlobalVars.level;
		scrapReward = enemyStats.scrapReward;
		enemySkin = enemyStats.enemySkin;
		
		state = "entering";
		
		sizeMod = enemyStats.size;
		
		flySpeed = 220.0f;
		attackingSpeedX = 180.0f;
		// Picks an x between 700 and Screen.width, e.g. width 1280 with Random.value 0.5 gives 0.5
		// * 580 + 700 = 990.
		attackPosition = setAttackPosition();
		
		bobbingSpeedMax = 10;
		bobbingSpeedMod = 15;
		bobbingDirection = 1;
		
		attackingSpeedModX = 150.0f;
		attackingSpeedMaxY = 250.0f;
		attackingSpeedModY = 60.0f;
		
		base.initialize();
		attackingDirectionX = 1.0f;
	}
	
	public override void updateFunction()
	{
		switch (state)
		{
		case "entering":
			bobbingUpdate();
			
			transform.Translate(moveDir * flySpeed * Time.deltaTime,0,0,Space.World);
			// The tilt is fixed at 360 + 220 / 15, about 14.7 degrees past a full turn.
			transform.localEulerAngles = new Vector3(0,0,360 + flySpeed / 15.0f);
			
			// This only fires once x drops below attackPosition, so entering expects leftward
			// travel.
			if (transform.position.x < attackPosition)
			{
				if (Random.value > .5f)
					attackingDirectionY = 1;
				else
					attackingDirectionY = -1;
				
				if (Random.value > .5f)
					attackingDirectionX = 1;
				else
					attackingDirectionX = -1;
				
				attackingHeight = setAttackHeight();
				// The horizontal speed from entering carries into the attack unchanged.
				attackingSpeedX = flySpeed * moveDir;
				state = "attacking";
			}
			break;
		case "attacking":
			// Vertical speed accelerates by 60 per second squared in the current vertical
			// direction.
			attackingSpeedY += attackingSpeedModY * attackingDirectionY * Time.deltaTime;
			// Within 150 units of the player's x it stops weaving, turns downward with a much
			// larger vertical acceleration and brakes its leftward speed, so the dive comes down
			// on the tank rather than past it.
			if (transform.position.x < playerEntity.transform.position.x + 150)
			{
				attackingDirectionY = -1;
				attackingSpeedModY = 500.0f;
				attackingSpeedX += attackingSpeedModX * Time.deltaTime;
			}
			else
			{
				// Once it passes the target height in its direction of travel, it reverses and
				// picks a new target: 600–700 when heading up, 290–390 when heading down.
				if ((transform.position.y > attackingHeight && attackingDirectionY == 1) || ((transform.position.y < attackingHeight && attackingDirectionY == -1)))
				{
					attackingDirectionY *= -1;
					attackingHeight = setAttackHeight();
				}
				
				// While the target still lies ahead, an extra 8x acceleration applies, for 9 * 60
				// = 540 per second squared in total.
				if ((transform.position.y > attackingHeight && attackingDirectionY == -1) || ((transform.position.y < attackingHeight && attackingDirectionY == 1)))
					attackingSpeedY += attackingSpeedModY * 8 * attackingDirectionY * Time.deltaTime;
				
				// Caps vertical speed at 250 only in the current direction, so reversing is never
				// clamped.
				if ((attackingSpeedY < -attackingSpeedMaxY && attackingDirectionY == -1) || (attackingSpeedY > attackingSpeedMaxY && attackingDirectionY == 1))
					attackingSpeedY = attackingSpeedMaxY * attackingDirectionY;
			}
			
			// Contact within 80 units destroys it with its full hitpoints and no scrap, and
			// damages the player.
			if (Vector3.Distance(playerEntity.transform.position,transform.position) < 80)
			{
				scrapReward = 0;
				enemyHit(hitpoints);
				playerEntityScript.playerHit();
				ParticleFireExplosion();
			}
			
			// Below y 90 it crashes the same way but without hitting the player.
			if (transform.position.y < 90)
			{
				scrapReward = 0;
				enemyHit(hitpoints);
				ParticleFireExplosion();
			}
			
			transform.Translate(attackingSpeedX * Time.deltaTime,attackingSpeedY * Time.deltaTime,0,Space.World);
			break;
		case "dying":
			ParticleFireExplosion();
			ParticleWhiteFlashes();
			ParticleRedMetal();
			ParticleBlackMetal();
			break;
		}
		
		base.updateFunction();
	}
	
	public override void enemyHit(float damage)
	{
		base.enemyHit(damage);
	}
	
	private float setAttackPosition()
	{
		return Random.value * (Screen.width - 700) + 700;
	}
	
	private float setAttackHeight()
	{
		float height = Random.value * 100;
		
		if (attackingDirectionY == 1)
			height += 600;
		if (attackingDirectionY == -1)
			height += 290;
		
		return height;
	}
	
	private float setAttackWidth()
	{
		float width =  Random.value * 100;
		
		if (attackingDirectionX == 1)
			width += GlobalVars.screenWidth - 200;
		if (attackingDirectionX == -1)
			width += 600;
		
		return width;
	}
	
	private void bobbingUpdate()
	{	
		bobbingSpeed += bobbingSpeedMod * bobbingDirection * Time.deltaTime;
				
		transform.Translate(0,bobbingSpeed * Time.deltaTime,0,Space.World);
		// Speed swings between about -10 and +10; at 15 per second squared a full swing takes
		// about 1.33 s.
		if ((bobbingSpeed > bobbingSpeedMax && bobbingDirection == 1) || (bobbingSpeed < -bobbingSpeedMax && bobbingDirection == -1))
			bobbingDirection *= -1;
	}

}
