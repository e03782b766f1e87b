/*
 * Keeps game progress and achievement stats in persistent preferences and reports achievement
 * progress to Game Center. During play, UnitKilled and the scrap counter build up per-session
 * tallies in static fields. UpdateGameAchievements adds those tallies to the stored totals, works
 * out percentages against fixed targets, reports them through the GameCenter component, and then
 * clears the tallies. Every stored value sits under a key made of a fixed player prefix and a
 * suffix taken from the name tables. SetGameCenterObject must run before any report is sent.
 */
using UnityEngine;
using System.Collections.Generic;

public static class PlayerPrefsManager
{
    /// <summary>
    /// Prefix joined to every stored key with an underscore, so the suffix "totalKills" is stored
    /// under "local_totalKills".
    /// </summary>
    const string playerIdentifier = "local";
    public static GameCenter gameCenter;
    /// <summary>
    /// Achievement IDs sent to Game Center; the per-weapon, GOLDEN and SCRAPPED entries also serve
    /// as storage suffixes for their own running counts.
    /// </summary>
    public static Dictionary<Achievement, string> identifiers = new Dictionary<Achievement, string>() {
        {Achievement.KILLER, "com.dranonor.ScrapTank.Killer"},
        {Achievement.DESTROYER, "com.dranonor.ScrapTank.Destroyer"},
        {Achievement.EXTERMINATOR, "com.dranonor.ScrapTank.Exterminator"},
        {Achievement.SCRAP1, "com.dranonor.ScrapTank.Scrap1"},
        {Achievement.SCRAP2, "com.dranonor.ScrapTank.Scrap2"},
        {Achievement.SCRAP3, "com.dranonor.ScrapTank.Scrap3"},
        {Achievement.FLAK, "com.dranonor.ScrapTank.Flak"},
        {Achievement.FUSION, "com.dranonor.ScrapTank.Fusion"},
        {Achievement.LASER, "com.dranonor.ScrapTank.Laser"},
        {Achievement.MISSILE, "com.dranonor.ScrapTank.Missile"},
        {Achievement.BOMB, "com.dranonor.ScrapTank.Bomb"},
        {Achievement.HERO, "com.dranonor.ScrapTank.Hero"},
        {Achievement.LEGEND, "com.dranonor.ScrapTank.Legend"},
        {Achievement.GOLDEN, "com.dranonor.ScrapTank.Gold"},
        {Achievement.SCRAPPED, "com.dranonor.ScrapTank.Scrapped"}
    };
    /// <summary>
    /// Storage suffixes for general progress values, passed to SaveVars and GetVars* rather than
    /// used as full keys.
    /// </summary>
    public static Dictionary<PrefsName, string> prefsNames = new Dictionary<PrefsName, string>() {
        {PrefsName.CURRENT_SCRAP, "currentScrap"},
        {PrefsName.ZONES_UNLOCKED, "zonesUnlocked"},
        {PrefsName.PHASES_UNLOCKED, "phasesUnlocked"},
        {PrefsName.TOTAL_KILLS, "totalKills"},
        {PrefsName.TOTAL_SCRAP_COLLECTED, "totalScrapCollected"},
        {PrefsName.DIFFICULTY_SELECTED, "difficultySelected"},
        {PrefsName.ZONE1_HIGHSCORE, "zone1Highscore"},
        {PrefsName.ZONE2_HIGHSCORE, "zone2Highscore"},
        {PrefsName.ZONE3_HIGHSCORE, "zone3Highscore"},
        {PrefsName.HULL_LEVEL, "hullLevel"},
        {PrefsName.TURRET_LEVEL, "turretLevel"},
        {PrefsName.CANNON_LEVEL, "cannonLevel"},
        {PrefsName.FLAK_LEVEL, "flakLevel"},
        {PrefsName.HEAVY_LEVEL, "heavyLevel"},
        {PrefsName.LASER_LEVEL, "laserLevel"},
        {PrefsName.MISSILE_LEVEL, "missileLevel"},
        {PrefsName.CANNON_AMMO, "cannonAmmo"},
        {PrefsName.FLAK_AMMO, "flakAmmo"},
        {PrefsName.HEAVY_AMMO, "heavyAmmo"},
        {PrefsName.LASER_AMMO, "laserAmmo"},
        {PrefsName.MISSILE_AMMO, "missileAmmo"},
        {PrefsName.SPECIAL_ACTIVE, "specialActive"},
        {PrefsName.DOUBLER_BOUGHT, "doublerBought"},
        {PrefsName.TUTORIAL_SPECIAL, "tutorialSpecial"},
        {PrefsName.LAST_VUNGLE_DATETIME, "lastVungleDateTime"},
        {PrefsName.VERSION, "version"}
    };
    /// <summary>
    /// Value at which each achievement reaches 100 percent; the stat it is compared against is
    /// picked in UpdateGameAchievements.
    /// </summary>
    public static Dictionary<Achievement, int> achieveTargets = new Dictionary<Achievement, int>() {
        {Achievement.KILLER, 1000},
        {Achievement.DESTROYER, 3000},
        {Achievement.EXTERMINATOR, 9000},
        {Achievement.SCRAP1, 10000},
        {Achievement.SCRAP2, 50000},
        {Achievement.SCRAP3, 100000},
        {Achievement.FLAK, 5000},
        {Achievement.FUSION, 5000},
        {Achievement.LASER, 5000},
        {Achievement.MISSILE, 5000},
        {Achievement.BOMB, 1000},
        {Achievement.HERO, 1},
        {Achievement.LEGEND, 2},
        {Achievement.GOLDEN, 21},
        {Achievement.SCRAPPED, 1}
    };
    /// <summary>
    /// Per-session tallies; UpdateGameAchievements adds them to the stored totals and then sets
    /// them back to zero.
    /// </summary>
    public static int kills;
    public static int cannonKills;
    public static int flakKills;
    public static int heavyKills;
    public static int laserKills;
    public static int missileKills;
    public static int scrapEarned;
    /// <summary>
    /// Not cleared by UpdateGameAchievements, so it keeps its value until
    /// SetSecondsSurvivedAtOneHealth is called again.
    /// </summary>
    public static float secondsSurvivedAtOneHealth;

    /// <summary>
    /// Needs an active scene object named "GameCenter" that has a GameCenter component;
    /// ReportAchievement uses the cached reference.
    /// </summary>
    public static void SetGameCenterObject()
    {
        gameCenter = GameObject.Find("GameCenter").GetComponent<GameCenter>();
    }

    /// <summary>
    /// Parachutes, small missiles and fighter bombs count for nothing; every other enemy adds one
    /// kill and some score, and may add to a weapon tally.
    /// </summary>
    public static void UnitKilled(EnemyType pEnemyType, ProjectileType pPlayerProjectile)
    {
        switch (pEnemyType) {
        case EnemyType.Parachute:
        case EnemyType.MissileSmall:
        case EnemyType.FighterBomb:
            break;
        default:
            kills++;
            // Score grows with the active sector: sector 0 gives 10, sector 2 gives 30.
            var score = GlobalVars.activeSector * 10 + 10;
            GlobalVars.AddScore(score);
            // Projectile types not listed here still count toward kills and score but toward no
            // weapon tally.
            switch (pPlayerProjectile) {
            case ProjectileType.Cannon:
                cannonKills++;
                break;
            case ProjectileType.Flak:
                flakKills++;
                break;
            case ProjectileType.Heavy:
                heavyKills++;
                break;
            case ProjectileType.Laser:
                laserKills++;
                break;
            case ProjectileType.Missile:
                missileKills++;
                break;
            }
            break;
        }
    }

    public static void SetSecondsSurvivedAtOneHealth(float pSeconds)
    {
        secondsSurvivedAtOneHealth = pSeconds;
    }

    /// <summary>
    /// Totals are saved before the reports so the percentages include this session, and tallies are
    /// cleared only afterwards so the next call does not add them twice.
    /// </summary>
    public static void UpdateGameAchievements()
    {
        // Incremental saves add the session tally to the stored total; for example, 40 kills on
        // top of a stored 960 gives 1000.
        SaveVars(prefsNames[PrefsName.TOTAL_KILLS], kills, true);
        SaveVars(identifiers[Achievement.FLAK], flakKills, true);
        SaveVars(identifiers[Achievement.FUSION], heavyKills, true);
        SaveVars(identifiers[Achievement.LASER], laserKills, true);
        SaveVars(identifiers[Achievement.MISSILE], missileKills, true);
        SaveVars(identifiers[Achievement.BOMB], cannonKills, true);
        SaveVars(prefsNames[PrefsName.TOTAL_SCRAP_COLLECTED], scrapEarned, true);
        // GOLDEN tracks the sum of all item levels, and the stored value is only ever raised, so
        // it keeps the best sum seen so far.
        var totalLevels = 0;
        foreach (KeyValuePair<ItemType, int> lev in GlobalVars.itemLevel) {
            totalLevels += lev.Value;
        }
        if (totalLevels > GetVarsInt(identifiers[Achievement.GOLDEN])) {
            SaveVars(identifiers[Achievement.GOLDEN], totalLevels, false);
        }
        // SCRAPPED is a one-way flag set to 1 once the player has lasted more than 180 seconds at
        // one health.
        if (secondsSurvivedAtOneHealth > 180) {
            SaveVars(identifiers[Achievement.SCRAPPED], 1, false);
        }

        // KILLER, DESTROYER and EXTERMINATOR all read the same total kill count against targets of
        // 1000, 3000 and 9000, so 2500 kills reports 100, 83 and 28.
        ReportAchievement(identifiers[Achievement.KILLER], GetPercentage(GetVarsInt(prefsNames[PrefsName.TOTAL_KILLS]), achieveTargets[Achievement.KILLER]));
        ReportAchievement(identifiers[Achievement.DESTROYER], GetPercentage(GetVarsInt(prefsNames[PrefsName.TOTAL_KILLS]), achieveTargets[Achievement.DESTROYER]));
        ReportAchievement(identifiers[Achievement.EXTERMINATOR], GetPercentage(GetVarsInt(prefsNames[PrefsName.TOTAL_KILLS]), achieveTargets[Achievement.EXTERMINATOR]));
        ReportAchievement(identifiers[Achievement.FLAK], GetPercentage(GetVarsInt(identifiers[Achievement.FLAK]), achieveTargets[Achievement.FLAK]));
        ReportAchievement(identifiers[Achievement.FUSION], GetPercentage(GetVarsInt(identifiers[Achievement.FUSION]), achieveTargets[Achievement.FUSION]));
        ReportAchievement(identifiers[Achievement.LASER], GetPercentage(GetVarsInt(identifiers[Achievement.LASER]), achieveTargets[Achievement.LASER]));
        ReportAchievement(identifiers[Achievement.MISSILE], GetPercentage(GetVarsInt(identifiers[Achievement.MISSILE]), achieveTargets[Achievement.MISSILE]));
        ReportAchievement(identifiers[Achievement.BOMB], GetPercentage(GetVarsInt(identifiers[Achievement.BOMB]), achieveTargets[Achievement.BOMB]));
        ReportAchievement(identifiers[Achievement.SCRAP1], GetPercentage(GetVarsInt(prefsNames[PrefsName.TOTAL_SCRAP_COLLECTED]), achieveTargets[Achievement.SCRAP1]));
        ReportAchievement(identifiers[Achievement.SCRAP2], GetPercentage(GetVarsInt(prefsNames[PrefsName.TOTAL_SCRAP_COLLECTED]), achieveTargets[Achievement.SCRAP2]));
        ReportAchievement(identifiers[Achievement.SCRAP3], GetPercentage(GetVarsInt(prefsNames[PrefsName.TOTAL_SCRAP_COLLECTED]), achieveTargets[Achievement.SCRAP3]));
        // HERO and LEGEND both read the unlocked zone count: 1 zone reports 100 and 50, and 2
        // zones report 100 for both.
        ReportAchievement(identifiers[Achievement.HERO], GetPercentage(GetVarsInt(prefsNames[PrefsName.ZONES_UNLOCKED]), achieveTargets[Achievement.HERO]));
        ReportAchievement(identifiers[Achievement.LEGEND], GetPercentage(GetVarsInt(prefsNames[PrefsName.ZONES_UNLOCKED]), achieveTargets[Achievement.LEGEND]));
        ReportAchievement(identifiers[Achievement.SCRAPPED], GetPercentage(GetVarsInt(identifiers[Achievement.SCRAPPED]), achieveTargets[Achievement.SCRAPPED]));
        ReportAchievement(identifiers[Achievement.GOLDEN], GetPercentage(GetVarsInt(identifiers[Achievement.GOLDEN]), achieveTargets[Achievement.GOLDEN]));

        kills = 0;
        cannonKills = 0;
        flakKills = 0;
        heavyKills = 0;
        laserKills = 0;
        missileKills = 0;
        scrapEarned = 0;
    }

    /// <summary>
    /// Uses the reference cached by SetGameCenterObject.
    /// </summary>
    private static void ReportAchievement(string achievementName, float percentage)
    {
        gameCenter.ReportAchievement(achievementName, percentage);
    }

    #region Vars management
    /// <summary>
    /// With increment set, the value is added to the one currently stored under the key; otherwise
    /// it replaces it.
    /// </summary>
    public static void SaveVars(string suffix, int val, bool increment)
    {
        var key = playerIdentifier + "_" + suffix;
        // Integer literals such as 1 bind to this overload rather than the float one.
        if (increment) {
            P31Prefs.setInt(key, PlayerPrefs.GetInt(key) + val);
        } else {
            P31Prefs.setInt(key, val);
        }
    }

    /// <summary>
    /// Float version of the integer save; it overwrites unless increment is passed as true.
    /// </summary>
    public static void SaveVars(string suffix, float val, bool increment = false)
    {
        var key = playerIdentifier + "_" + suffix;
        if (increment) {
            P31Prefs.setFloat(key, PlayerPrefs.GetFloat(key) + val);
        } else {
            P31Prefs.setFloat(key, val);
        }
    }

    /// <summary>
    /// Strings can only be overwritten; this overload has no increment option.
    /// </summary>
    public static void SaveVars(string suffix, string val)
    {
        var key = playerIdentifier + "_" + suffix;
        P31Prefs.setString(key, val);
    }

    /// <summary>
    /// Reads from the same prefixed key the matching SaveVars writes to.
    /// </summary>
    public static int GetVarsInt(string suffix)
    {
        var key = playerIdentifier + "_" + suffix;
        return P31Prefs.getInt(key);
    }

    public static float GetVarsFloat(string suffix)
    {
        var key = playerIdentifier + "_" + suffix;
        return P31Prefs.getFloat(key);
    }

    public static string GetVarsString(string suffix)
    {
        var key = playerIdentifier + "_" + suffix;
        return P31Prefs.getString(key);
    }

    /// <summary>
    /// Returns how far current is toward target as a whole percentage, capped to the range 0 to
    /// 100.
    /// </summary>
    public static float GetPercentage(float current, float target)
    {
        // For example, 83 out of 21 gives 395, which is capped to 100, and 7 out of 21 gives
        // 33.33, which rounds to 33.
        return Mathf.Clamp(Mathf.Round((current / target) * 100), 0, 100);
    }
    #endregion

    /// <summary>
    /// Levels 0, 1 and 2 pick the highscore suffix for zones 1 to 3, and the score is written as
    /// is, not compared with the old one.
    /// </summary>
    public static void SetHighscore(int level, int score)
    {
        string zone = null;
        switch (level) {
        case 0:
            zone = prefsNames[PrefsName.ZONE1_HIGHSCORE];
            break;
        case 1:
            zone = prefsNames[PrefsName.ZONE2_HIGHSCORE];
            break;
        case 2:
            zone = prefsNames[PrefsName.ZONE3_HIGHSCORE];
            break;
        }
        SaveVars(zone, score, false);
    }

    /// <summary>
    /// Uses the same level-to-zone mapping as SetHighscore, so both read and write the same keys.
    /// </summary>
    public static int GetHighscore(int level)
    {
        string zone = null;
        switch (level) {
        case 0:
            zone = prefsNames[PrefsName.ZONE1_HIGHSCORE];
            break;
        case 1:
            zone = prefsNames[PrefsName.ZONE2_HIGHSCORE];
            break;
        case 2:
            zone = prefsNames[PrefsName.ZONE3_HIGHSCORE];
            break;
        }
        return GetVarsInt(zone);
    }
}
