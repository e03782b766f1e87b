/*
 * Airborne enemy with stats from the Constants.Enemy.attackHelicopter entry picked by its name.
 * While entering it flies along moveDir with a gentle vertical sway until its x drops below a
 * random attackPosition. It then switches to attacking, where it swings back and forth on both
 * axes between randomly drawn target bands, tilts with its horizontal speed and fires missiles on
 * a reload timer with pauses. A retreat order keeps the vertical swing but accelerates it away
 * against moveDir without firing, and dying hands control to ActionCrashing.
 */
using UnityEngine;

public class EnemyAssaultHelicopter : EnemyEntity {
    private EnemyMissileSmall missile;
    private float attackPosition;
    private float bobbingSpeed;
    private float bobbingSpeedMax;
    private float bobbingSpeedMod;
    private float bobbingDirection;
    private float attackingSpeedX;
    private float attackingSpeedMaxX;
    private float attackingSpeedModX;
    private float attackingSpeedY;
    private float attackingSpeedMaxY;
    private float attackingSpeedModY;
    private float attackingDirectionX;
    private float attackingDirectionY;
    private float attackingHeight;
    private float attackingWidth;
    private float pauseAfterShots;
    private float shotsCounter;
    private float pauseTime;
    private float pauseTimeCounter;
    private string missileType;
    private float reloadTime;
    private float reloadCounter;

	/// <summary>
	/// Hitpoints and the pause threshold grow with GlobalVars.level. The point where the approach
	/// ends is drawn once here, and attackingDirectionX is set after base.initialize() returns.
	/// </summary>
	public override void initialize() {
        AttackHelicopter attackHelicopter = Constants.Enemy.attackHelicopter[Constants.Enemy.stringEnemyType[this.name].arrayKey];
        hitpoints = attackHelicopter.hitpoints + attackHelicopter.hitpointsPerLevel * GlobalVars.level;
        scrapReward = attackHelicopter.scrapReward;
        enemySkin = attackHelicopter.enemySkin;
        missileType = attackHelicopter.missileType;
        reloadTime = attackHelicopter.reloadSpeed;
        // The threshold grows with the level, as the hitpoints do.
        pauseAfterShots = Mathf.Floor(attackHelicopter.pauseAfterNumberOfShots + attackHelicopter.pauseAfterNumberOfShotsPerLevel * GlobalVars.level);
        pauseTime = attackHelicopter.pauseTime;
        attackingSpeedMaxX = attackHelicopter.maxAttackSpeedX;
        attackingSpeedMaxY = attackHelicopter.maxAttackSpeedY;
        sizeMod = attackHelicopter.size;
        deathTime = 3.0f;
        state = "entering";
        moveSpeed = 220;
        attackPosition = setAttackPosition();
        bobbingSpeedMax = 10;
        bobbingSpeedMod = 15;
        bobbingDirection = 1;
        attackingSpeedModX = 160;
        attackingSpeedModY = 60;
        base.initialize();
        attackingDirectionX = 1;
    }

    public override void updateFunction() {
        if(retreatOrdered && state != "dying") {
            state = "retreating";
        }

        float zRotation = 0;
        switch(state) {
            case "entering":
                bobbingUpdate();
                transform.Translate(moveDir * moveSpeed * Time.deltaTime, 0, 0, Space.World);
                // With moveSpeed 220 the tilt is 360 + 220/15, about 374.7 degrees, which is a
                // lean of about 14.7 degrees.
                transform.localEulerAngles = new Vector3(0, 0, 360 + moveSpeed/15);
                // Once x falls below attackPosition, each axis gets a random direction with even
                // odds. attackingSpeedX starts at the approach velocity, so the handover has no
                // jump in speed.
                if(transform.position.x < attackPosition) {
                    if(Random.value > 0.5) {
                        attackingDirectionY = 1;
                    } else {
                        attackingDirectionY = -1;
                    }

                    if(Random.value > 0.5) {
                        attackingDirectionX = 1;
                    } else {
                        attackingDirectionX = -1;
                    }

                    attackingHeight = setAttackHeight();
                    attackingWidth = setAttackWidth();
                    attackingSpeedX = moveSpeed*moveDir;

                    state = "attacking";
                }
                break;
            case "attacking":
                // On passing the target height in the current direction, the direction flips and
                // setAttackHeight draws a new target from the other band.
                attackingSpeedY += attackingSpeedModY * attackingDirectionY * Time.deltaTime;
                if((transform.position.y > attackingHeight && attackingDirectionY == 1) || (transform.position.y < attackingHeight && attackingDirectionY == -1)) {
                    attackingDirectionY *= -1;
                    attackingHeight = setAttackHeight();
                }
                if((transform.position.y > attackingHeight && attackingDirectionY == -1) || (transform.position.y < attackingHeight && attackingDirectionY == 1)) {
                    // While the target lies ahead in the current direction, an extra 8 times the
                    // base is added, giving a pull of 60 + 480 = 540 units per second squared.
                    attackingSpeedY += attackingSpeedModY * 8 * attackingDirectionY * Time.deltaTime;
                }
                // The cap applies only in the current direction. With a maximum of 100 and
                // direction 1, a speed of 130 is cut to 100, while -130 is left as is.
                if((attackingSpeedY < -attackingSpeedMaxY && attackingDirectionY == -1) || (attackingSpeedY > attackingSpeedMaxY && attackingDirectionY == 1)) {
                    attackingSpeedY = attackingSpeedMaxY * attackingDirectionY;
                }

                // Horizontal motion follows the same scheme with setAttackWidth and a base of 160,
                // rising to 160 + 1280 = 1440 while the target is ahead.
                attackingSpeedX += attackingSpeedModX * attackingDirectionX * Time.deltaTime;
                if((transform.position.x > attackingWidth && attackingDirectionX == 1) || (transform.position.x < attackingWidth && attackingDirectionX == -1)) {
                    attackingDirectionX *= -1;
                    attackingWidth = setAttackWidth();
                }
                if((transform.position.x > attackingWidth && attackingDirectionX == -1) || (transform.position.x < attackingWidth && attackingDirectionX == 1)) {
                    attackingSpeedX += attackingSpeedModX * 8 * attackingDirectionX * Time.deltaTime;
                }
                if((attackingSpeedX < -attackingSpeedMaxX && attackingDirectionX == -1) || (attackingSpeedX > attackingSpeedMaxX && attackingDirectionX == 1)) {
                    attackingSpeedX = attackingSpeedMaxX * attackingDirectionX;
                }

                transform.Translate(attackingSpeedX * Time.deltaTime, attackingSpeedY * Time.deltaTime, 0, Space.World);

                // The tilt is 1 degree per 25 units of horizontal speed. Moving right at 350 gives
                // 360 - 14 = 346 degrees, and moving left at 350 gives 14 degrees.
                if(attackingSpeedX > 0) {
                    zRotation = 360 - attackingSpeedX/25;
                } else {
                    zRotation = Mathf.Abs(attackingSpeedX)/25;
                }

                /* MISSILE FIRING */
                if(shotsCounter < pauseAfterShots || pauseAfterShots == 0 || pauseTime == 0) {
                    // Reload, shot count and pause work as in the artillery unit. Time builds up
                    // to reloadTime, and after pauseAfterShots shots the pause timer must reach
                    // pauseTime before shotsCounter resets.
                    reloadCounter += Time.deltaTime;
                    if(reloadCounter > 0 && reloadCounter >= reloadTime) {
                        reloadCounter = 0;
                        Managers.Spawn.fireMissileSmall(moveDir, gameObject, missileType);

                        shotsCounter++;

                        // The new missile is found among the children by its justCreated flag,
                        // which is cleared so that it is not picked again.
                        foreach(Transform child in transform) {
                            if(child.gameObject.GetComponent<EnemyMissileSmall>() != null) {
                                EnemyMissileSmall missileCandidate = child.gameObject.GetComponent<EnemyMissileSmall>();
                                if(missileCandidate.justCreated) {
                                    missile = missileCandidate;
                                    missileCandidate.justCreated = false;
                                }
                            }
                        }

                        // This missile moves 30 units straight down during a 1 second deploy, and
                        // its stateAfterDeploying is activating rather than launching.
                        missile.missileDeployTime = 1.0f;
                        missile.missileDeployMove = new Vector3(0, -30, 0);
                        missile.missileSpawnOffset = new Vector3(-20, 0, 0);
                        missile.missileStartSpeed = 250;
                        missile.missileMaxSpeed = 350;
                        missile.stateAfterDeploying = "activating";

                        missile.SetState("deploying");
                        missile.SetVars();
                    }
                } else {
                    pauseTimeCounter += Time.deltaTime;

                    if(pauseTimeCounter >= pauseTime) {
                        pauseTimeCounter = 0;
                        shotsCounter = 0;
                    }
                }

                transform.localEulerAngles = new Vector3(0, 0, zRotation);
                break;
            case "retreating":
                // The vertical swing is the same as in the attack.
                attackingSpeedY += attackingSpeedModY * attackingDirectionY * Time.deltaTime;
                if((transform.position.y > attackingHeight && attackingDirectionY == 1) || (transform.position.y < attackingHeight && attackingDirectionY == -1)) {
                    attackingDirectionY *= -1;
                    attackingHeight = setAttackHeight();
                }
                if((transform.position.y > attackingHeight && attackingDirectionY == -1) || (transform.position.y < attackingHeight && attackingDirectionY == 1)) {
                    attackingSpeedY += attackingSpeedModY * 8 * attackingDirectionY * Time.deltaTime;
                }
                if((attackingSpeedY < -attackingSpeedMaxY && attackingDirectionY == -1) || (attackingSpeedY > attackingSpeedMaxY && attackingDirectionY == 1)) {
                    attackingSpeedY = attackingSpeedMaxY * attackingDirectionY;
                }

                // Horizontal speed is pushed against moveDir at 8 times the base, 1280 units per
                // second squared, and only speeds above attackingSpeedMaxX are cut back.
                attackingSpeedX += attackingSpeedModX * 8 * -moveDir * Time.deltaTime;
                if(attackingSpeedX > attackingSpeedMaxX) {
                    attackingSpeedX = attackingSpeedMaxX;
                }

                transform.Translate(attackingSpeedX * Time.deltaTime, attackingSpeedY * Time.deltaTime, 0, Space.World);

                // The retreat leans more steeply than the attack for the same speed.
                if(attackingSpeedX > 0) {
                    // At 350 units per second the angle is 360 - 350/15, about 336.7 degrees.
                    zRotation = 360 - attackingSpeedX/15;
                } else {
                    zRotation = Mathf.Abs(attackingSpeedX)/15;
                }

                transform.localEulerAngles = new Vector3(0, 0, zRotation);
                break;
            case "dying":
                ActionCrashing();
                break;
        }
        base.updateFunction();
    }

    public override void enemyHit(float damage) {
        base.enemyHit(damage);
    }

    /// <summary>
    /// The result is uniform between 700 and Screen.width, so a width of 1920 gives a value from
    /// 700 to 1920.
    /// </summary>
    private float setAttackPosition() {
        return Random.value * (Screen.width - 700) + 700;
    }

    /// <summary>
    /// Direction 1 draws a height from 600 to 700, direction -1 from 330 to 430, and any other
    /// value from 0 to 100.
    /// </summary>
    private float setAttackHeight() {
        float height = Random.value * 100;
        if(attackingDirectionY == 1) {
            height += 600;
        }

        if(attackingDirectionY == -1) {
            height += 330;
        }

        return height;
    }

    /// <summary>
    /// Direction 1 draws from GlobalVars.screenWidth - 200 to screenWidth - 100, which is 1720 to
    /// 1820 for a width of 1920. Direction -1 draws from 600 to 700.
    /// </summary>
    private float setAttackWidth() {
        float width = Random.value * 100;
        if(attackingDirectionX == 1) {
            width += GlobalVars.screenWidth - 200;
        }

        if(attackingDirectionX == -1) {
            width += 600;
        }

        return width;
    }

    /// <summary>
    /// Used only while entering. Vertical speed ramps by 15 per second squared and flips direction
    /// once it passes 10 units per second either way, so the helicopter sways up and down.
    /// </summary>
    private void bobbingUpdate() {
        bobbingSpeed += bobbingSpeedMod * bobbingDirection * Time.deltaTime;

        transform.Translate(0, bobbingSpeed * Time.deltaTime, 0, Space.World);

        if((bobbingSpeed > bobbingSpeedMax && bobbingDirection == 1) || (bobbingSpeed < -bobbingSpeedMax && bobbingDirection == -1)) {
            bobbingDirection *= -1;
        }
    }
}
