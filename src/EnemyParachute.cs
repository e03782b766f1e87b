/*
 * A parachute that grows from zero scale until open, then wobbles its width. While in the dying
 * state it reports to enemyParent on every frame, before the base update runs.
 */
using UnityEngine;

public class EnemyParachute : EnemyEntity
{
	
	private bool parachuteOpened = false;
	private float openSize;
	private float scaleSpeed;
	private int xScaleDir;
	

	public override void initialize()
	{
		Parachute enemyStats = Constants.Enemy.parachute[Constants.Enemy.stringEnemyType[name].arrayKey];
		hitpoints = enemyStats.hitpoints + enemyStats.hitpointsPerLevel * GlobalVars.level;
		scrapReward = enemyStats.scrapReward;

		sizeMod = enemyStats.size;
		
		// Starts invisible; growing at 4 per second, it reaches full size in 0.25 s.
		transform.localScale = new Vector3(0,0,1);
		base.initialize();
		
		openSize = 1;
		
		xScaleDir = 1;
	}
	
	public override void updateFunction()
	{
		switch (state)
		{
		case "dying":
			enemyParent.parachuteDestroyed();
			
			break;
		}
		
		if (transform.localScale.x < openSize && parachuteOpened == false)
		{
			transform.localScale += new Vector3(4 * Time.deltaTime,4 * Time.deltaTime,0);
			transform.localScale = new Vector3(Mathf.Clamp(transform.localScale.x,0,openSize), Mathf.Clamp(transform.localScale.y,0,openSize),1);
			// The clamp makes x land exactly on openSize, which is 1, so this equality holds.
			if (transform.localScale.x == 1)
				parachuteOpened = true;
		}
		
		if (parachuteOpened)
		{
			// Width oscillates between about 0.9 and 1.1 at 0.8 per second.
			transform.localScale += new Vector3(xScaleDir * .8f * Time.deltaTime,0,0);
			if (transform.localScale.x < .9f || transform.localScale.x > 1.1f)
				xScaleDir *= -1;
		}
		
		
		base.updateFunction();
	}
	
	public override void enemyHit(float damage)
	{
		base.enemyHit(damage);
	}
}
