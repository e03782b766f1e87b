/*
 * Ground unit whose stats come from the Constants.Enemy.artillery entry picked by this object's
 * name, scaled by GlobalVars.level. Each frame it drives and fires on a reload timer, pausing
 * after a set number of shots. A retreat order overrides every state except dying. After asking
 * Managers.Spawn to fire, it takes the child missile flagged justCreated, writes its launch
 * settings and switches it to deploying.
 */
using UnityEngine;

// DESCRIPTION: Drives along the ground, and fires missiles straight left or right with some reloading time in between. Advanced units will also pause after some number of shots.

public class EnemyArtillery : EnemyEntity {
    public Vector3 missileSpawnOffset;
    public Vector3 missileSpawnRotate;

    private EnemyMissileSmall missile;
    private float reloadTime;
    private float reloadCounter;
    private int pauseAfterShots;
    private float pauseTime;
    private float shotsCounter;
    private float pauseTimeCounter;
    private string missileType;

    /// <summary>
    /// Every stat is written before base.initialize() runs. Hitpoints grow linearly with level: 50
    /// + 10 per level at level 3 gives 80.
    /// </summary>
    public override void initialize() {
        Artillery artillery = Constants.Enemy.artillery[Constants.Enemy.stringEnemyType[this.name].arrayKey];
        hitpoints = artillery.hitpoints + artillery.hitpointsPerLevel*GlobalVars.level;
        scrapReward = artillery.scrapReward;
        enemySkin = artillery.enemySkin;
        sizeMod = artillery.size;
        missileType = artillery.missileType;
        reloadTime = artillery.reloadSpeed;
        // The pause threshold grows by the per-level shot term each level. Example: 3 + 1 per level
        // at level 2 gives 5.
        pauseAfterShots = (int) Mathf.Floor(artillery.pauseAfterNumberOfShots + artillery.pauseAfterNumberOfShotsPerLevel*GlobalVars.level);
        pauseTime = artillery.pauseTime;
        state = "driving";
        moveSpeed = 100;
        drivingDir = moveDir;
        base.initialize();
    }

    public override void updateFunction() {
        if(retreatOrdered && state != "dying") {
            state = "retreating";
        }

        switch(state) {
            case "driving":
                ActionDrivingTogether();

                // Firing runs while shotsCounter is below the threshold, and a threshold or pause
                // time of 0 turns pausing off. Example: a threshold of 5 and a pause time of 2
                // give five shots, then two idle seconds, then shotsCounter resets.
                if(shotsCounter < pauseAfterShots || pauseAfterShots == 0 || pauseTime == 0) {
                    reloadCounter += Time.deltaTime;
                    // Elapsed time builds up until it reaches reloadTime, and the reset to 0 drops
                    // any leftover. With reloadTime 1.5, a shot lands on the first frame at or
                    // past 1.5 seconds.
                    if(reloadCounter > 0 && reloadCounter >= reloadTime) {
                        reloadCounter = 0;
                        Managers.Spawn.fireMissileSmall(moveDir, gameObject, missileType);

                        shotsCounter++;

                        // Clearing justCreated keeps later shots from picking this missile again.
                        // If several children are flagged, the last one found is used.
                        foreach(Transform child in transform) {
                            if(child.gameObject.GetComponent<EnemyMissileSmall>() != null) {
                                EnemyMissileSmall missileCandidate = child.gameObject.GetComponent<EnemyMissileSmall>();
                                if(missileCandidate.justCreated) {
                                    missile = missileCandidate;
                                    missileCandidate.justCreated = false;
                                }
                            }
                        }

                        // The deploy move follows moveDir, so the missile slides 15 units toward
                        // the side the unit faces.
                        missile.missileDeployMove = new Vector3(15 * moveDir, 0, 0);
                        missile.missileSpawnOffset = new Vector3(-15, 30, 0);
                        missile.missileSpawnRotate = new Vector3(0, 0, 118);
                        missile.missileLaunchTime = 1f;
                        missile.missileDeployTime = 2f;
                        missile.missileStartSpeed = 500;
                        missile.missileMaxSpeed = 350;
                        missile.stateAfterDeploying = "launching";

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
                break;
            case "retreating":
                // Retreat is a plain horizontal move along moveDir at the moveSpeed of 100 set in
                // initialize.
                transform.Translate(moveDir * moveSpeed * Time.deltaTime, 0, 0);
                break;
            case "dying":
                // These effects and the sound are started on every update while the state stays
                // dying.
                ParticleFireExplosion();
                ParticleWhiteFlashes();
                ParticleRedMetal();
                ParticleBlackMetal();

                AudioManager.Play(AudioManager.SFX.EXPLOSION_AIR);
                break;
        }
        base.updateFunction();
    }

    public override void enemyHit(float damage) {
        base.enemyHit(damage);
    }
}
