/*
 * Debug helpers that rewrite or wipe saved player progress. SetScrapTo and SetPhaseUnlocked write
 * one value through PlayerPrefsManager.SaveVars. The reset methods delete stored keys directly
 * through P31Prefs, building most keys as the identifier prefix plus the name from
 * PlayerPrefsManager.prefsNames. Both reset methods also clear GlobalVars.specialActive, so the
 * running game agrees with the removed saved value.
 */
using UnityEngine;

public static class ScrapDebug
{
    /// <summary>
    /// should match the identifier in the plugin
    /// </summary>
    const string identifier = "local_";

    /// <summary>
    /// Sets the amount of scrap to the given number
    /// </summary>
    /// <param name="number">Number.</param>
    public static void SetScrapTo(int number)
    {
        // Passes the bare prefs name with no identifier prefix; the final argument is true here
        // but false in SetPhaseUnlocked.
        PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.CURRENT_SCRAP], number , true);

        Debug.Log("DEBUG CLASS: SCRAP SET TO "+number);
    }

    /// <summary>
    /// Reset Playerpref to their defaults
    /// </summary>
    public static void ResetAllSaveData()
    {
        // Keys are removed as identifier plus prefs name, so the prefix must equal the one the
        // entries were stored under or the removal misses them.
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.CURRENT_SCRAP]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.TUTORIAL_SPECIAL]);
		
        // These are the same seven upgrade level keys that ResetTankProgress removes.
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.HULL_LEVEL]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.TURRET_LEVEL]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.CANNON_LEVEL]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.FLAK_LEVEL]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.HEAVY_LEVEL]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.LASER_LEVEL]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.MISSILE_LEVEL]);

        // Ammo counts and the selected special item; the in-memory counterpart of SPECIAL_ACTIVE
        // is reset at the end of the method.
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.CANNON_AMMO]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.FLAK_AMMO]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.HEAVY_AMMO]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.LASER_AMMO]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.MISSILE_AMMO]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.SPECIAL_ACTIVE]);

        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.DOUBLER_BOUGHT]);

        // Zone and phase unlocks, high scores for three zones, and the chosen difficulty.
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.ZONES_UNLOCKED]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.PHASES_UNLOCKED]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.ZONE1_HIGHSCORE]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.ZONE2_HIGHSCORE]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.ZONE3_HIGHSCORE]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.DIFFICULTY_SELECTED]);

        // These last two keys are removed without the identifier prefix, so they are only cleared
        // if they were stored under their bare prefs names.
        P31Prefs.removeObjectForKey(PlayerPrefsManager.prefsNames[PrefsName.LAST_VUNGLE_DATETIME]);

        P31Prefs.removeObjectForKey(PlayerPrefsManager.prefsNames[PrefsName.VERSION]);

        // Removing the saved SPECIAL_ACTIVE key does not change the live value, so it is reset
        // here as well.
        GlobalVars.specialActive = ItemType.None;
        Debug.Log("DEBUG CLASS: EVERYTHING RESET");
    }
    public static void SetPhaseUnlocked(int number)
    {
        // Writes number as the PHASES_UNLOCKED value through the same SaveVars path that
        // SetScrapTo uses.
        PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.PHASES_UNLOCKED], number , false);

        Debug.Log("DEBUG CLASS: UNLOCKED PHASE SET TO "+number);
    }

    /// <summary>
    /// Clears only upgrade levels, ammo and the special item, leaving scrap, unlocks, high scores
    /// and the other keys in place.
    /// </summary>
    public static void ResetTankProgress()
    {
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.HULL_LEVEL]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.TURRET_LEVEL]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.CANNON_LEVEL]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.FLAK_LEVEL]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.HEAVY_LEVEL]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.LASER_LEVEL]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.MISSILE_LEVEL]);

        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.CANNON_AMMO]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.FLAK_AMMO]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.HEAVY_AMMO]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.LASER_AMMO]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.MISSILE_AMMO]);
        P31Prefs.removeObjectForKey(identifier + PlayerPrefsManager.prefsNames[PrefsName.SPECIAL_ACTIVE]);

        // Keeps the live special item in step with the SPECIAL_ACTIVE key removed above.
        GlobalVars.specialActive = ItemType.None;
    }
}
