using UnityEngine;

/// <summary>
/// Sits in the carried state, which has no update case here, until something sets it to falling.
/// </summary>
public class EnemyCargo : EnemyEntity {
    private EnemyType enemyCarrier;

    public override void initialize() {
        Cargo cargo = Constants.Enemy.cargo[Constants.Enemy.stringEnemyType[this.name].arrayKey];
        hitpoints = cargo.hitpoints + cargo.hitpointsPerLevel * GlobalVars.level;
        scrapReward = cargo.scrapReward;
        enemySkin = cargo.enemySkin;

        // SetCarrierType must be called before initialize. Otherwise the carrier is still the enum
        // default, and the transport helicopter's offset does not apply.
        switch(enemyCarrier) {
            case EnemyType.Helicopter:
                transform.Translate(0, -30, 0);
                break;
        }

        state = "carried";
        base.initialize();
    }

    public override void updateFunction() {
        switch(state) {
            case "falling":
                ActionFalling();
                break;
        }
        base.updateFunction();
    }

    public override void enemyHit(float damage) {
        base.enemyHit(damage);
    }

    public void SetCarrierType(EnemyType pEnemyCarrier) {
        enemyCarrier = pEnemyCarrier;
    }
}
