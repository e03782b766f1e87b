/*
 * Enemy that homes in via ActionHoming from the start, with stats from the Constants.Enemy.bomb
 * entry picked by its name. Flight speed and hitpoints grow with GlobalVars.level, and while dying
 * it plays fire and flash particles.
 */
using UnityEngine;

public class EnemyBomb : EnemyEntity {
    public GameObject spinningObject;

    private bool dropStraightDown;

    public override void initialize() {
        Bomb bomb = Constants.Enemy.bomb[Constants.Enemy.stringEnemyType[this.name].arrayKey];
        hitpoints = bomb.hitpoints + bomb.hitpointsPerLevel * GlobalVars.level;
        scrapReward = bomb.scrapReward;
        enemySkin = bomb.enemySkin;
        moveSpeed = bomb.flySpeed + bomb.flySpeedPerLevel * GlobalVars.level;
        homingSpeed = bomb.turningSpeed;
        sizeMod = bomb.size;
        dropStraightDown = bomb.dropStraightDown;

        state = "homing";
        base.initialize();

        ParticleEnemyMarker();

        // The 90 degree turn is applied after base.initialize(), so it is the rotation the bomb
        // starts with.
        if(dropStraightDown) {
            transform.eulerAngles = new Vector3(0, 0, 90);
        }
    }

    public override void updateFunction() {
        switch(state) {
            case "homing":
                // The child spins at 900 degrees per second, which is 2.5 turns per second.
                spinningObject.transform.Rotate(0, 0, -900 * Time.deltaTime);
                ActionHoming();
                break;
            case "dying":
                ParticleFireExplosion();
                ParticleWhiteFlashes();
                break;
        }
        base.updateFunction();
    }

    public override void enemyHit(float damage) {
        base.enemyHit(damage);
    }
}
