/*
 * Sets a run's results in globals, calls EndGameplay and checks what follows: the victory screen
 * (level 5) counting its labels up, taps and Escape leaving for the garage (level 2), scrap, high
 * score and kills saved once, achievement percentages reported, and a new boot reading it back.
 * EndOfRun comes first, since it boots and then overwrites the counters.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class VictoryTests
{
	static string Key(PrefsName name) { return PlayerPrefsManager.prefsNames[name]; }
	static string Id(Achievement a) { return PlayerPrefsManager.identifiers[a]; }

	/// <summary>Boots to the menu and leaves the results of a run in sector 1 as a run leaves them.</summary>
	static void EndOfRun(float score, int scrap, bool doubler, string prefsPath = null)
	{
		Play.ToMenu(prefsPath);
		Managers.Score.currentScore = score;
		GlobalVars.scrapMetal = scrap;
		GlobalVars.scrapDoubler = doubler;
		// Sector 1 is the slot GetHighscore(1) reads; the 12 kills reach TOTAL_KILLS.
		GlobalVars.activeSector = 1;
		GlobalVars.level = 4;
		PlayerPrefsManager.kills = 12;
	}

	static void ToVictory()
	{
		Managers.Gameplay.EndGameplay();
		Play.Until(() => Managers.Game.State is VictoryState, 5f);
	}

	/// <summary>The texts of the victory panel's labels made from that prefab, in order.</summary>
	static List<string> Labels(string prefab)
	{
		List<string> texts = new List<string>();
		// Visits only the panel's direct children, in hierarchy order.
		foreach (Transform child in GameObject.Find("UI Root (2D)/Camera/Anchor/Panel").transform)
			if (child.name == prefab + "(Clone)") texts.Add(child.GetComponent<UILabel>().text);
		return texts;
	}

	[Fact]
	public void TheEndOfARunLoadsTheVictoryScreenWhichCountsTheScoreThroughTheBonusesThenATapGoesToTheGarage()
	{
		EndOfRun(3000f, 50, false);
		ToVictory();
		Assert.Equal(5, Application.loadedLevel);

		// For score 3000 and 50 scrap: by 4.3 s all totals are up; by 6.3 s the +100 and +250
		// bonuses give 50 + 100 + 250 = 400.
		Host.Run(1.1f);
		Assert.Equal(new[] { "ENEMIES DESTROYED" }, Labels("Totals Name Label"));
		Assert.Empty(Labels("Total Scrap Label"));
		Host.Run(3.2f);
		Assert.Equal(new[] { "12", "50", "5" }, Labels("Totals Value Label"));
		Assert.Equal(new[] { "NEW HIGHSCORE", "TOTAL SCRAP EARNED" }, Labels("Score Name Label"));
		Assert.Equal(new[] { "50" }, Labels("Total Scrap Label"));
		Host.Run(2f);
		Assert.Equal(new[] { "3000" }, Labels("Score Value Label"));
		Assert.Equal(new[] { "400" }, Labels("Total Scrap Label"));
		Assert.Equal(new[] { "+100", "+250" }, Labels("Bonus Scrap Label"));

		// A press alone leaves for the garage.
		Host.MouseDown(0, new Vector2(500f, 300f));
		Play.Until(() => Application.loadedLevel == 2, 5f);
		Assert.Empty(Host.Exceptions);
	}

	[Theory]
	[InlineData(0.2f)]
	[InlineData(4.3f)]
	public void ATapSkipsToTheFinalTotalsWithEveryBonusAndEscapeGoesToTheGarage(float tapAt)
	{
		EndOfRun(2500f, 50, true);
		ToVictory();
		// An early or late tap jumps to the final totals without leaving level 5: 50 × 2 + 100 +
		// 250 = 450.
		Host.Run(tapAt);
		Host.MouseDown(0, new Vector2(500f, 300f));
		Host.Run(1.5f);
		Assert.Equal(new[] { "2500" }, Labels("Score Value Label"));
		Assert.Equal(new[] { "450" }, Labels("Total Scrap Label"));
		Assert.Equal(5, Application.loadedLevel);

		Host.KeyDown(KeyCode.Escape);
		Play.Until(() => Application.loadedLevel == 2, 5f);
		Assert.Empty(Host.Exceptions);
	}

	/// <summary>Every threshold reached adds its bonus; the doubler doubles the collected scrap only;
	/// a tie is no new high score; a second EndGameplay in the run saves nothing again.</summary>
	[Theory]
	[InlineData(5000f, 50, true, 5000, 100 + 100 + 250 + 500, 5000)]
	[InlineData(5001f, 50, false, 5000, 50 + 100 + 250 + 500, 5001)]
	public void EndGameplayAddsTheRunsScrapAndBonusesToTheSavedScrapOnce(float score, int scrap, bool doubler, int highscore, int earned, int newHighscore)
	{
		// Row 1: doubled 50 plus three bonuses, and 5000 ties the saved 5000, so no new high
		// score; row 2: 5001 beats it.
		EndOfRun(score, scrap, doubler);
		PlayerPrefsManager.SaveVars(Key(PrefsName.CURRENT_SCRAP), 1000, false);
		PlayerPrefsManager.SetHighscore(1, highscore);
		// Three calls, one after a frame: scrap grows once and TOTAL_KILLS is 12, not 36.
		Managers.Gameplay.EndGameplay();
		Managers.Gameplay.EndGameplay();
		Host.Frame();
		Managers.Gameplay.EndGameplay();

		Assert.Equal(1000 + earned, PlayerPrefsManager.GetVarsInt(Key(PrefsName.CURRENT_SCRAP)));
		Assert.Equal(newHighscore, PlayerPrefsManager.GetHighscore(1));
		Assert.Equal(newHighscore != highscore, Managers.Victory.newHighScore);
		Assert.Equal(12, PlayerPrefsManager.GetVarsInt(Key(PrefsName.TOTAL_KILLS)));
	}

	[Fact]
	public void TheRunsCountersJoinTheTotalsAndEachAchievementsRoundedClampedPercentageGoesToGameCenter()
	{
		EndOfRun(0f, 400, false);
		// Total kills become 2388 + 12 = 2400; KILLER clamps at 100, others round, as 27.
		PlayerPrefsManager.SaveVars(Key(PrefsName.TOTAL_KILLS), 2388, false);
		PlayerPrefsManager.SaveVars(Id(Achievement.GOLDEN), 15, false);
		PlayerPrefsManager.flakKills = 1234;
		PlayerPrefsManager.cannonKills = 10;
		PlayerPrefsManager.missileKills = 30;
		GlobalVars.itemLevel[ItemType.Hull] = 3;
		Managers.Gameplay.EndGameplay();

		var reported = PlayerPrefsManager.gameCenter.achievements;
		Assert.Equal(15, reported.Count);
		Assert.Equal(100f, reported[Id(Achievement.KILLER)]);
		Assert.Equal(80f, reported[Id(Achievement.DESTROYER)]);
		Assert.Equal(27f, reported[Id(Achievement.EXTERMINATOR)]);
		Assert.Equal(25f, reported[Id(Achievement.FLAK)]);
		Assert.Equal(1f, reported[Id(Achievement.BOMB)]);
		Assert.Equal(1f, reported[Id(Achievement.MISSILE)]);
		Assert.Equal(4f, reported[Id(Achievement.SCRAP1)]);
		Assert.Equal(71f, reported[Id(Achievement.GOLDEN)]);
		Assert.Equal(0f, reported[Id(Achievement.SCRAPPED)]);
		// The run's kill counters are zeroed once added.
		Assert.Equal(0, PlayerPrefsManager.kills + PlayerPrefsManager.flakKills + PlayerPrefsManager.cannonKills);
	}

	[Fact]
	public void SavedProgressIsReadBackByANewStart()
	{
		string prefs = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "prefs-" + System.Guid.NewGuid() + ".json");
		EndOfRun(1500f, 70, false, prefs);
		PlayerPrefsManager.SaveVars(Key(PrefsName.CURRENT_SCRAP), 900, false);
		PlayerPrefsManager.SaveVars(Key(PrefsName.LASER_LEVEL), 2, false);
		PlayerPrefsManager.SaveVars(Key(PrefsName.LASER_AMMO), 750f, false);
		PlayerPrefsManager.SaveVars(Key(PrefsName.SPECIAL_ACTIVE), ItemType.Laser.ToString());
		PlayerPrefsManager.SaveVars(Key(PrefsName.PHASES_UNLOCKED), 4, false);
		PlayerPrefsManager.SaveVars(Key(PrefsName.DOUBLER_BOUGHT), 1, false);
		ToVictory();

		// Cleared in memory, so the final true must come from the file.
		GlobalVars.scrapDoubler = false;
		Play.ToMenu(prefs);
		Play.Click(GameObject.Find("UI Root (2D)/Camera/Anchor/Panel/PLAY"), Play.UICamera);
		Play.Until(() => Managers.Game.State is LevelSelectState, 10f);

		// 70 scrap plus only the +100 bonus, the only one 1500 reaches.
		Assert.Equal(900 + 70 + 100, PlayerPrefsManager.GetVarsInt(Key(PrefsName.CURRENT_SCRAP)));
		Assert.Equal(1500, PlayerPrefsManager.GetHighscore(1));
		Assert.Equal(12, PlayerPrefsManager.GetVarsInt(Key(PrefsName.TOTAL_KILLS)));
		Assert.Equal(2, GlobalVars.itemLevel[ItemType.Laser]);
		Assert.Equal(750f, GlobalVars.ammoLaser);
		Assert.Equal(ItemType.Laser, GlobalVars.specialActive);
		Assert.Equal(4, GlobalVars.phasesUnlocked);
		Assert.True(GlobalVars.scrapDoubler);
		Assert.Empty(Host.Exceptions);
	}
}
