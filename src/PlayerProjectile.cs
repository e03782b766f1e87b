/*
 * Moves one player-fired projectile per call of updateFunction and applies its damage, with
 * behaviour chosen by projectileType. initialize resets per-shot state and reads damage from
 * GlobalVars for the weapon's current level; setPower must come first for Heavy shots. Each update
 * moves the shot along its local x axis and raycasts ahead through checkForHit, which finds the
 * EnemyEntity on a hit "Hitbox" collider and damages it. Missiles also home on the nearest enemy
 * and deal area damage, and Cannon shots run a timed bomb sequence. Die hides the meshes and hands
 * the projectile back to Managers.Gameplay.removeProjectile.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PlayerProjectile : MonoBehaviour
{
    /// <summary>
    /// Time.frameCount of the last completed update. It is only stored at the end of
    /// updateFunction, which stops a second call in the same frame from moving the shot twice.
    /// </summary>
    private int frameCount;
    private GameObject bombParticles;

    public ProjectileType projectileType;
    /// <summary>
    /// Shared by all projectiles. It is looked up by the "Player Vehicle" object's name on the
    /// first initialize, and checkForHit uses it to report laser hit points.
    /// </summary>
    static PlayerCombat playerCombat;

    /// <summary>
    /// Heavy shots only. This is the shot's remaining strength, spent on each enemy it passes
    /// through. It sets both the shot's size and its ray reach.
    /// </summary>
    private float hitpoints;
    private float missileRotation;
    private float bulletSpeed;
    private float bulletReach;

    private float damage;
    private float scalingFactor;
    private int laserCounter;
    private float explosionDamage;
    private float smokeCounter;
    /// <summary>
    /// Seconds between missile smoke puffs; the timing is worked out where smokeCounter is checked.
    /// </summary>
    private float smokeTime = 0.2f;

    private float power;

    /// <summary>
    /// Starts true, so a projectile that has not been initialized skips movement and hit checks.
    /// </summary>
    private bool isDead = true;
    private float laserScale;

    private float cannonCounter;
    /// <summary>
    /// Cannon bomb stage: 0 while flying, 1 once it detonates, 2 after the damage wave, 3 after the
    /// particles stop emitting.
    /// </summary>
    private int bombStep = 0;

    /// <summary>
    /// Missile
    /// </summary>
    private float missileHomeRange = 200;
    private float missileRotationSpeed;
    /// <summary>
    /// Distance the missile has flown. Homing starts once this passes missileHomeRange (200 units).
    /// </summary>
    private float missileHomeRangeCovered;
    /// <summary>
    /// Set on the first lock attempt whether or not a target was found, so the enemy search runs at
    /// most once per missile.
    /// </summary>
    private bool missileLocked;
    private EnemyEntity targetedEnemy;

    /// <summary>
    /// Caches the child mesh renderers and hides them, so the shot stays invisible until initialize
    /// turns them on.
    /// </summary>
    void Awake()
    {
        mRenderers = GetComponentsInChildren<MeshRenderer>();
        for (int i = 0; i < mRenderers.Length; ++i)
            mRenderers[i].enabled = false;
    }

    /// <summary>
    /// Sets projectileType first. Heavy also needs setPower beforehand, because its damage is
    /// multiplied by power here. The shot speed defaults to 1200 unless a case below changes it.
    /// </summary>
    public void initialize()
    {
        laserCounter = 0;
        targetedEnemy = null;
        missileHomeRangeCovered = 0;
        missileLocked = false;
        bombStep = 0;
        cannonCounter = 0;

        isDead = false;

        // Turn ON!
        for (int i = 0; i < mRenderers.Length; ++i)
            mRenderers[i].enabled = true;

        // Find player combat
        if (playerCombat == null)
            playerCombat = GameObject.Find("Player Vehicle").GetComponent<PlayerCombat>();

        // Common properies
        bulletSpeed = 1200;

        // Damage is looked up as weaponDamage[weapon][itemLevel[weapon]], so it follows the
        // weapon's current upgrade level. Heavy and Cannon leave bulletReach as it was: Heavy
        // recomputes it every update, and Cannon never deals damage through checkForHit.
        switch (projectileType)
        {
            case ProjectileType.Basic:
                damage = GlobalVars.weaponDamage[ItemType.Turret][GlobalVars.itemLevel[ItemType.Turret]];
                bulletReach = 15;
                break;

            case ProjectileType.Flak:
                damage = GlobalVars.weaponDamage[ItemType.Flak][GlobalVars.itemLevel[ItemType.Flak]];
                bulletReach = 10;
                break;

            case ProjectileType.Heavy:
                // A Heavy shot starts with its strength equal to its damage, and it starts small
                // (scale 0.1 × 0.1) so updateFunction can grow it.
                damage = GlobalVars.weaponDamage[ItemType.Heavy][GlobalVars.itemLevel[ItemType.Heavy]] * power;
                hitpoints = damage;
                transform.localScale = new Vector3(0.1f, 0.1f, 1f);
                break;

            // The laser does not travel (speed 0); its single ray reaches 10000 units. Its beam
            // thickness is 1, 1.5 or 2 for levels other than 2 or 3, level 2 and level 3.
            case ProjectileType.Laser:
                damage = GlobalVars.weaponDamage[ItemType.Laser][GlobalVars.itemLevel[ItemType.Laser]];
                bulletReach = 10000;
                bulletSpeed = 0;
                laserScale = 1;
                if (GlobalVars.itemLevel[ItemType.Laser] == 2)
                    laserScale = 1.5f;
                if (GlobalVars.itemLevel[ItemType.Laser] == 3)
                    laserScale = 2;
                break;

            case ProjectileType.Missile:
                // Adds a random steady drift between -12.5 and +12.5 degrees per second. For
                // example, a random value of 0.8 gives 7.5 degrees per second until homing takes
                // over.
                missileRotation = (UnityEngine.Random.value * 25) - 12.5f;
                damage = GlobalVars.weaponDamage[ItemType.Missile][GlobalVars.itemLevel[ItemType.Missile]];
                // The missile damages the enemy it hits with this value, and every enemy inside
                // the blast radius in areaDamage, including the one hit, takes it again.
                explosionDamage = GlobalVars.weaponDamage[ItemType.Missile][GlobalVars.itemLevel[ItemType.Missile]];
                bulletReach = 12;
                bulletSpeed = 800;
                missileRotationSpeed = 400;
                break;

            case ProjectileType.Cannon:
                damage = GlobalVars.weaponDamage[ItemType.Cannon][GlobalVars.itemLevel[ItemType.Cannon]];
                bulletSpeed = 1200;
                break;
        }

        // The beam starts with zero length. It only becomes visible at the first update, which
        // stretches it to 15 on x.
        if (projectileType == ProjectileType.Laser)
        {
            transform.localScale = new Vector3(0, laserScale, 1);
        }
    }

    /// <summary>
    /// Runs one frame of movement, hit checks and type-specific behaviour. The Heavy growth, Cannon
    /// sequence and Flak ground bounce come before the isDead check, so they also run for a shot
    /// that is already dead.
    /// </summary>
    public void updateFunction()
    {
        if (frameCount != Time.frameCount)
        {
            if (projectileType == ProjectileType.Heavy)
            {
                // The target size grows with strength, and the scale rises by 10 per second until
                // it reaches that size; it never shrinks here. With 50 strength, the target is 0.6
                // + 1 = 1.6 and the reach is 30 × 50 / 35 ≈ 42.9.
                var hitSize = 0.6f + hitpoints / 50;
                if (hitSize > gameObject.transform.localScale.x) // only for upscaling
                    gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x + 10 * Time.deltaTime, gameObject.transform.localScale.y + 10 * Time.deltaTime, 1);
                bulletReach = 30 * (hitpoints / 35);
            }

            if (projectileType == ProjectileType.Cannon)
            {
                // The cannon shot detonates where it crosses half the screen width. It stops,
                // moves to z -25, hides its meshes and spawns the bomb particles there.
                if (transform.position.x > GlobalVars.screenWidth / 2 && bombStep == 0)
                {
                    bombStep = 1;
                    bulletSpeed = 0;

                    transform.position = new Vector3(transform.position.x, transform.position.y, -25);

                    bombParticles = Instantiate(Resources.Load("Particle/particles_bomb"), transform.position, Quaternion.identity) as GameObject;

                    for (int i = 0; i < mRenderers.Length; ++i)
                        mRenderers[i].enabled = false;
                }

                if (bombStep > 0)
                {
                    cannonCounter += Time.deltaTime;

                    // The damage wave comes 0.3 s after detonation. The counter then restarts for
                    // the 0.5 s waits of the next two stages, so the shot dies about 1.3 s after
                    // detonation.
                    if (cannonCounter > 0.3f && bombStep == 1)
                    {
                        bombStep++;
                        cannonCounter = 0;
                        foreach (EnemyEntity entity in Managers.Gameplay.enemy)
                        {
                            // Every enemy in the gameplay list takes the full cannon damage, each
                            // after its own random delay of 0–0.4 s, whatever its distance from
                            // the bomb.
                            entity.SetDelayedDamage(damage, UnityEngine.Random.value * 0.4f, ProjectileType.Cannon);
                        }
                    }
                    else if (cannonCounter > 0.5f && bombStep == 2)
                    {
                        bombStep++;
                        cannonCounter = 0;

                        // Stops emission on each child so existing particles can fade out before
                        // the object is destroyed one stage later.
                        foreach (Transform p in bombParticles.transform)
                        {
                            p.particleEmitter.emit = false;
                        }
                    }
                    else if (cannonCounter > 0.5f && bombStep == 3)
                    {
                        Destroy(bombParticles);
                        Die();
                    }
                }
            }

            // check bound collisions
            if (projectileType == ProjectileType.Flak)
            {
                // A flak shot that drops below y 90 is clamped back to 90. It is then turned by
                // the angle between its heading and that heading mirrored off the upward normal,
                // so it bounces off the ground.
                if (transform.position.y < 90) // Ground
                {
                    transform.position = new Vector3(transform.position.x, 90, transform.position.z);
                    var r = Vector3.Reflect(transform.right, Vector3.up);
                    var angle = MathUtils.AbsoluteAngleBetween(transform.right, r);
                    transform.Rotate(0, 0, angle);
                }
            }

            if (isDead == true)
                return;

            // The laser lives for two updates. The first stretches the beam and casts its ray; the
            // second only flags it dead, which does not call Die or hide it.
            if (projectileType == ProjectileType.Laser && laserCounter == 1)
            {
                isDead = true;
            }
            else if (projectileType == ProjectileType.Laser)
            {
                laserCounter++;
                transform.localScale = new Vector3(15, laserScale, 1);
            }

            if (projectileType == ProjectileType.Heavy)
            {
                // Heavy shots get a 200-unit margin outside the screen and the rest get 20. Only
                // the right, left and top edges are checked.
                if (transform.position.x > GlobalVars.screenWidth + 200 || transform.position.x < -200 || transform.position.y > GlobalVars.screenHeight + 200)
                    Die();
            }
            else if (transform.position.x > GlobalVars.screenWidth + 20 || transform.position.x < -20 || transform.position.y > GlobalVars.screenHeight + 20)
                Die();

            // Moves along the shot's own x axis, so rotating the transform steers the shot.
            transform.Translate(bulletSpeed * Time.deltaTime, 0, 0);

            if (projectileType == ProjectileType.Missile)
            {
                transform.Rotate(0, 0, missileRotation * Time.deltaTime);
            }

            // The forward ray reaches bulletReach plus this frame's travel, so hits inside the
            // distance just moved are not skipped. checkForHit passes that same length as the
            // maximum cast distance.
            Vector3 raycastLine = transform.TransformDirection(bulletReach + bulletSpeed * Time.deltaTime, 0, 0);
            checkForHit(raycastLine);

            if (!isDead)
            {
                switch (projectileType)
                {
                    case ProjectileType.Basic:
                        // Basic shots also cast two diagonal rays, one above and one below the
                        // forward ray. They are cast only while no earlier ray has killed the
                        // shot, so one shot hits only once.
                        raycastLine = transform.TransformDirection(bulletReach + bulletSpeed * Time.deltaTime, bulletReach + (bulletSpeed * gameObject.transform.localScale.x) * Time.deltaTime, 0);
                        checkForHit(raycastLine);

                        if (!isDead)
                        {
                            raycastLine = transform.TransformDirection(bulletReach + bulletSpeed * Time.deltaTime, -(bulletReach + (bulletSpeed * gameObject.transform.localScale.x) * Time.deltaTime), 0);
                            checkForHit(raycastLine);
                        }
                        break;

                    case ProjectileType.Heavy:
                        // Heavy shots cast two diagonals at 45 degrees. Dividing both components
                        // by 2.5 keeps the angle the same; the cast length still comes from
                        // checkForHit.
                        raycastLine = transform.TransformDirection(((bulletReach + (bulletSpeed * gameObject.transform.localScale.x) * Time.deltaTime) / 2.5f), ((bulletReach + (bulletSpeed * gameObject.transform.localScale.x) * Time.deltaTime) / 2.5f), 0);
                        checkForHit(raycastLine);

                        if (!isDead)
                        {
                            raycastLine = transform.TransformDirection(((bulletReach + (bulletSpeed * gameObject.transform.localScale.x) * Time.deltaTime) / 2.5f), -((bulletReach + (bulletSpeed * gameObject.transform.localScale.x) * Time.deltaTime) / 2.5f), 0);
                            checkForHit(raycastLine);
                        }
                        break;
                }
            }

            // Missile Home Seeking					
            if (projectileType == ProjectileType.Missile)
            {
                // bulletSpeed × deltaTime is the distance moved this frame. At 800 units per
                // second, homing starts after about a quarter of a second.
                missileHomeRangeCovered += bulletSpeed * Time.deltaTime;

                if (missileHomeRangeCovered > missileHomeRange)
                {
                    if (!missileLocked)
                    {
                        bool found = false;
                        // Spreads missiles across targets. Pass 0 takes the nearest eligible enemy
                        // that no missile has locked yet, pass 1 accepts enemies with at most one
                        // lock, and so on up to 9. Within a pass, enemies are taken nearest first.
                        for (int lockNumber = 0; lockNumber < 10; lockNumber++)
                        {
                            missileLocked = true;

                            foreach (EnemyEntity entity in SortDistanceAscending(Managers.Gameplay.enemy, transform))
                            {
                                if (entity.getState() != "dying" && entity.tag != "Enemy Missile Small" && entity.tag != "Enemy Bomb" && entity.tag != "Enemy Parachute Big" && entity.tag != "Enemy Parachute" && entity.tag != "Enemy Cargo")
                                {
                                    // Raises the enemy's lock count right away, so the next
                                    // missile's search prefers other enemies.
                                    if (entity.missilesLocked <= lockNumber)
                                    {

                                        entity.missilesLocked++;
                                        targetedEnemy = entity;
                                        found = true;

                                        float heightOffset = 0;

                                        switch (entity.GetEnemyType())
                                        {
                                            case EnemyType.Infantry:
                                            case EnemyType.Tank:
                                            case EnemyType.Artillery:
                                                // For infantry, tank and artillery enemies the
                                                // target marker is raised 30 units above their
                                                // position.
                                                heightOffset = 30;
                                                break;
                                        }

                                        var targetPosition = new Vector3(entity.transform.position.x, entity.transform.position.y + heightOffset, -5);
                                        entity.targetParticle = Instantiate(Resources.Load("Particle/particles_turret_missile_target"), targetPosition, Quaternion.identity) as GameObject;
                                        entity.targetParticle.name = "Target Particle";
                                        // Parenting the marker to the enemy makes it follow the
                                        // enemy.
                                        entity.targetParticle.transform.parent = entity.transform;
                                        break;
                                    }
                                }
                            }
                            if (found)
                                break;
                        }
                    }

                    if (targetedEnemy)
                    {
                        // The turn rate starts at 400 degrees per second and grows by 100 each
                        // second of homing, so a missile that keeps missing still tightens its
                        // turns.
                        missileRotationSpeed += 100 * Time.deltaTime;
                        LookAt(gameObject, targetedEnemy.gameObject, missileRotationSpeed);
                    }

                    // Drops a dying target so the missile stops turning toward it; it does not
                    // search for a new one.
                    if (targetedEnemy != null && targetedEnemy.getState() == "dying")
                        targetedEnemy = null;
                }

                // A puff is spawned whenever the counter is 0. The counter then counts up and
                // resets once it passes 0.2, so puffs come roughly every 0.2 s plus one frame.
                if (smokeCounter == 0)
                {
                    GameObject tempSmoke = Instantiate(Resources.Load("Particle/particles_missile_smoke"), new Vector3(transform.position.x, transform.position.y, 50), Quaternion.identity) as GameObject;
                    tempSmoke.name = "Smoke";
                    smokeCounter = Time.deltaTime;
                }
                else
                {
                    smokeCounter += Time.deltaTime;
                    if (smokeCounter > smokeTime)
                        smokeCounter = 0;
                }

                // A missile that reaches y 80 explodes on the ground with area damage, unless a hit
                // has already ended it this frame.
                if (!isDead && transform.position.y < 80)
                {
                    areaDamage();

                    GameObject tempExplosion = Instantiate(Resources.Load("Particle/particles_missile_explosion"), new Vector3(transform.position.x, transform.position.y, -9), Quaternion.identity) as GameObject;
                    tempExplosion.name = "Missile Explosion";

                    Die();
                }
            }
            frameCount = Time.frameCount;
        }
    }

    /// <summary>
    /// Casts from the shot's position along raycastLine, using bulletReach plus this frame's travel
    /// as the maximum distance. Only colliders named "Hitbox" whose grandparent carries an
    /// EnemyEntity with one of the listed tags are damaged. Cannon shots never deal damage here.
    /// </summary>
    public void checkForHit(Vector3 raycastLine)
    {
        Debug.DrawRay(transform.position, raycastLine, Color.red);
        RaycastHit hit;
        if (Physics.Raycast(transform.position, raycastLine, out hit, bulletReach + bulletSpeed * Time.deltaTime))
        {
            // The grandparent must exist because the EnemyEntity is read from the Hitbox's
            // parent's parent.
            if (hit.collider.gameObject.transform.parent != null && hit.collider.gameObject.transform.parent.parent != null)
            {
                if (hit.collider.gameObject.name == "Hitbox")
                {
                    if (projectileType != ProjectileType.Cannon)
                    {
                        if (projectileType == ProjectileType.Laser)
                        {
                            // The laser beam is shortened to end at the hit point. Its x scale is
                            // the distance divided by 100, so a hit 450 units away gives 4.5.
                            var distance = Vector3.Distance(transform.position, hit.point);
                            transform.localScale = new Vector3(distance / 100, laserScale, 1);
                        }

                        EnemyEntity entity = hit.collider.transform.parent.parent.GetComponent<EnemyEntity>();

                        if (entity.getState() != "dying")
                        {
                            // The switch acts as an allow list. An enemy whose tag is not listed
                            // is ignored, and the shot goes on through it.
                            switch (hit.collider.gameObject.transform.parent.parent.tag)
                            {
                                case "Enemy Helicopter":
                                case "Enemy Assault Helicopter":
                                case "Enemy Fighter":
                                case "Enemy Kamikaze":
                                case "Enemy Tank":
                                case "Enemy Infantry":
                                case "Enemy Bomb":
                                case "Enemy Missile Small":
                                case "Enemy Parachute":
                                case "Enemy Parachute Big":
                                case "Enemy Limited Helicopter":
                                case "Enemy Limited Fighter":
                                case "Enemy Artillery":
                                case "Enemy Cargo":

                                    entity.lastHitByWeapon = projectileType;

                                    switch (projectileType)
                                    {
                                        case ProjectileType.Heavy:
                                            if (entity.getHitpoints() > 0)
                                            {
                                                // The enemy takes the shot's current damage, then
                                                // the shot's strength drops by the enemy's
                                                // hitpoints. For example, 100 strength against an
                                                // enemy with 40 leaves 60: next damage 60, size 1.8,
                                                // reach ≈ 51.4. The shot dies when its strength
                                                // reaches 0.
                                                hitpoints -= entity.getHitpoints();
                                                if (hitpoints < 0)
                                                    hitpoints = 0;
                                            }

                                            entity.enemyHit(damage);
                                            damage = hitpoints;
                                            var hitSize = 0.6f + hitpoints / 50;
                                            gameObject.transform.localScale = new Vector3(hitSize, hitSize, 1);
                                            bulletReach = 30 * (hitpoints / 35);
                                            break;
                                        case ProjectileType.Laser:
                                            // Scaling by deltaTime makes the laser damage value a
                                            // per-second rate.
                                            entity.enemyHit(damage * Time.deltaTime);
                                            break;
                                        default:
                                            entity.enemyHit(damage);
                                            break;
                                    }

                                    // A missile that hits also explodes, damaging every listed
                                    // enemy within 175 units and spawning the explosion effect at
                                    // z -9.
                                    if (projectileType == ProjectileType.Missile)
                                    {
                                        areaDamage();

                                        GameObject tempExplosion = Instantiate(Resources.Load("Particle/particles_missile_explosion"), new Vector3(transform.position.x, transform.position.y, -9), Quaternion.identity) as GameObject;
                                        tempExplosion.name = "Missile Explosion";
                                    }
                                    // Basic, Flak and Missile shots end on their first hit. Heavy
                                    // shots pass through until their strength is spent, and laser
                                    // shots end through their own update count.
                                    if ((projectileType != ProjectileType.Heavy) && (projectileType != ProjectileType.Laser))
                                        Die();

                                    if (projectileType == ProjectileType.Heavy)
                                    {
                                        GameObject tempExplosion = Instantiate(Resources.Load("Particle/particles_turret_heavy_hit"), new Vector3(transform.position.x, transform.position.y, -10), Quaternion.identity) as GameObject;
                                        tempExplosion.name = "Heavy Turret Hit Particle";
                                        if (hitpoints <= 0)
                                            Die();
                                    }

                                    if (projectileType == ProjectileType.Laser)
                                    {
                                        // Passes the hit point to PlayerCombat after every
                                        // damaging laser hit.
                                        playerCombat.fireLaser(hit.point);
                                    }

                                    break;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hits every listed enemy within 175 units of the shot with explosionDamage, regardless of
    /// line of sight. The missile's ground explosion and its hit explosion both use it.
    /// </summary>
    private void areaDamage()
    {
        for (int i = 0; i < Managers.Gameplay.getEnemy().Count; ++i)
        {
            if (Vector3.Distance(transform.position, Managers.Gameplay.getEnemy()[i].transform.position) < 175)
            {
                switch (Managers.Gameplay.getEnemy()[i].tag)
                {
                    case "Enemy Helicopter":
                    case "Enemy Assault Helicopter":
                    case "Enemy Fighter":
                    case "Enemy Kamikaze":
                    case "Enemy Tank":
                    case "Enemy Infantry":
                    case "Enemy Bomb":
                    case "Enemy Missile Small":
                    case "Enemy Parachute":
                    case "Enemy Parachute Big":
                    case "Enemy Limited Helicopter":
                    case "Enemy Limited Fighter":
                    case "Enemy Artillery":
                    case "Enemy Cargo":

                        Managers.Gameplay.getEnemy()[i].lastHitByWeapon = projectileType;
                        Managers.Gameplay.getEnemy()[i].enemyHit(explosionDamage);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Only Heavy shots read power, and only in initialize, so it must be set before that call.
    /// </summary>
    public void setPower(float powerValue)
    {
        power = powerValue;
    }

    /// <summary>
    /// Marks the shot dead, hides it and removes it from the gameplay manager's projectile list.
    /// </summary>
    private void Die()
    {
        isDead = true;
        Hide();
        Managers.Gameplay.removeProjectile(this);
    }

    private MeshRenderer[] mRenderers;

    internal void Hide()
    {
        for (int i = 0; i < mRenderers.Length; ++i)
            mRenderers[i].enabled = false;
    }

    /// <summary>
    /// Turns the shot toward object2 at no more than turnSpeed degrees per second, or snaps to face
    /// it when turnSpeed is 0. The angle is read from object1, but the partial turn is applied to
    /// this projectile's own transform.
    /// </summary>
    public virtual void LookAt(GameObject object1, GameObject object2, float turnSpeed)
    {
        if (object1.transform.eulerAngles.z > 360)
        {
            object1.transform.eulerAngles = new Vector3(0, 0, object1.transform.eulerAngles.z - 360);
        }

        if (object1.transform.eulerAngles.z < 0)
        {
            object1.transform.eulerAngles = new Vector3(0, 0, object1.transform.eulerAngles.z + 360);
        }

        // Gives the world angle from object1 to object2, measured from +x. From (0,0) to (100,0):
        // atan2(0, -100) = 180, minus 180 = 0. From (0,0) to (0,100): atan2(-100, 0) = -90, minus
        // 180 = -270, plus 360 = 90.
        float angle = Mathf.Atan2(object1.transform.position.y - object2.transform.position.y, object1.transform.position.x - object2.transform.position.x) * 180 / Mathf.PI - 180;

        if (angle > 360)
        {
            angle -= 360;
        }

        if (angle < 0)
        {
            angle += 360;
        }

        if (turnSpeed == 0)
        {
            object1.transform.eulerAngles = new Vector3(0, 0, angle);
        }
        else
        {
            // The angle difference is wrapped into -180..180 so the shot turns the short way. With
            // the shot at 350 and the target at 10: 340 becomes -20, so it turns positive. With
            // 400 degrees per second and a 0.1 s frame the step is 40, which would overshoot, so
            // the angle snaps to 10.
            float rotateAttempt = object1.transform.localEulerAngles.z - angle;

            if (rotateAttempt < -180)
            {
                rotateAttempt += 360;
            }

            if (rotateAttempt > 180)
            {
                rotateAttempt -= 360;
            }

            if (rotateAttempt < 0)
            {
                float turnSpeedAttempt = turnSpeed * Time.deltaTime;
                if (rotateAttempt + turnSpeedAttempt > 0)
                {
                    transform.localEulerAngles = new Vector3(0, 0, angle);
                }
                else
                {
                    transform.Rotate(0, 0, turnSpeed * Time.deltaTime);
                }
            }

            if (rotateAttempt > 0)
            {
                float turnSpeedAttempt = -turnSpeed * Time.deltaTime;
                if (rotateAttempt + turnSpeedAttempt < 0)
                {
                    transform.localEulerAngles = new Vector3(0, 0, angle);
                }
                else
                {
                    transform.Rotate(0, 0, -turnSpeed * Time.deltaTime);
                }
            }
        }
    }

    /// <summary>
    /// Bubble sort by distance to refPos. It reorders the list passed in, here the gameplay enemy
    /// list itself, and returns that same list.
    /// </summary>
    public static List<EnemyEntity> SortDistanceAscending(List<EnemyEntity> list, Transform refPos)
    {
        bool swapped = false;
        do
        {
            swapped = false;
            for (int i = 0; i < list.Count - 1; ++i)
            {
                if (Vector3.Distance(list[i].transform.position, refPos.position) > Vector3.Distance(list[i + 1].transform.position, refPos.position))
                {
                    EnemyEntity temp = list[i];
                    list[i] = list[i + 1];
                    list[i + 1] = temp;
                    swapped = true;
                }
            }
        } while (swapped);

        return list;
    }
}
