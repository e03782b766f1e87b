/*
 * Tests the level-select screen reached from PLAY: sector titles and high scores, which buttons
 * are locked, drag snapping, starting a level and going back. ToLevelSelect boots to the menu and
 * saves the unlocked phase count and one high score before clicking PLAY, so the screen builds
 * from those values. Sector finds each sector's LevelSelectItem by its 1-based name. Each test
 * then clicks, drags or presses Escape and checks the resulting state or layout.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests
{
	/// <summary>Boots to the menu, saves the progress and a high score for sector 2, clicks PLAY.</summary>
	static void ToLevelSelect(int phasesUnlocked)
	{
		Play.ToMenu();
		PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.PHASES_UNLOCKED], phasesUnlocked, false);
		// The high score saved at index 1 appears on "Sector 2", as the titles test checks.
		PlayerPrefsManager.SetHighscore(1, 4321);
		Play.Click(GameObject.Find("UI Root (2D)/Camera/Anchor/Panel/PLAY"), Play.UICamera);
		Play.Until(() => Managers.Game.State is LevelSelectState, 10f);
	}

	static LevelSelectItem Sector(int n)
	{
		// n is 1-based: Sector(1) is the first sector.
		return GameObject.Find("UI Root (2D)/Camera/Anchor/Panel/Grid/Sector " + n).GetComponent<LevelSelectItem>();
	}

	[Theory]
	[InlineData(1, 2, 5)]
	[InlineData(2, 3, null)]
	public void PlayShowsTheSectorsAndATapOnAButtonStartsItsLevel(int sector, int button, int? phase)
	{
		ToLevelSelect(99);
		string[] titles = { "DESTROYED CITY", "DARK CITY", "RUINED CITY", "COMING SOON" };
		for (int i = 0; i < 4; i++)
		{
			Assert.Equal(titles[i], Sector(i + 1).title.text);
			Assert.Equal(i == 1 ? "4321" : "0", Sector(i + 1).highscore.text);
		}

		// Setting activePhase to 0 first means both expected values, 5 and null, can only come
		// from the button click.
		GlobalVars.activePhase = 0;
		Play.Click(Run.LevelButton(sector, button), Play.UICamera);
		Play.Until(() => Managers.Game.State is GameplayState, 5f);

		Assert.Equal(sector, GlobalVars.activeSector);
		Assert.Equal(phase, GlobalVars.activePhase);
		Assert.Empty(Host.Exceptions);
	}

	[Theory]
	[InlineData(0, "100000000000", "0000")]
	[InlineData(3, "111100000000", "1000")]
	[InlineData(99, "111111111000", "1110")]
	public void ButtonsLockUntilTheirPhaseIsUnlockedAndWhileTheTableHasNoRow(int phasesUnlocked, string phases, string survival)
	{
		ToLevelSelect(phasesUnlocked);
		for (int s = 0; s < 4; s++)
		{
			LevelSelectItem item = Sector(s + 1);
			for (int i = 0; i < 3; i++)
				AssertLock(phases[s * 3 + i] == '1', item.smallButtons[i], "Small Button Locked(Clone)");
			AssertLock(survival[s] == '1', item.survivalButton, "Survival Button Locked(Clone)");
		}
	}

	/// <summary>
	/// A button counts as open only if it is enabled and has no lock clone as a child. Both checks
	/// must agree.
	/// </summary>
	static void AssertLock(bool open, GameObject button, string lockName)
	{
		Assert.Equal(open, button.GetComponent<UIButton>().isEnabled);
		Assert.Equal(open, button.transform.Find(lockName) == null);
	}

	[Fact]
	public void ATapOnALockedButtonStartsNothing()
	{
		ToLevelSelect(0);
		// With no phases unlocked, this tap must still leave the game in level select after 2 s.
		Play.Click(Run.LevelButton(0, 1), Play.UICamera);
		Host.Run(2f);
		Assert.IsType<LevelSelectState>(Managers.Game.State);
	}

	[Fact]
	public void TheEndOfEachDragSlidesTheNearestSectorToTheAnchor()
	{
		ToLevelSelect(0);
		Transform anchor = GameObject.Find("UI Root (2D)/Camera/Anchor").transform;
		for (int sector = 2; sector <= 3; sector++)
		{
			// Each drag moves 250 px left and then ends. After 0.5 s, sector 2 and then sector 3
			// must sit at the anchor's x to 4 decimal places.
			Vector2 from = new Vector2(600f, 300f), to = new Vector2(350f, 300f);
			Host.SetTouches(new Touch { position = from, phase = TouchPhase.Began });
			Host.Frame();
			Host.SetTouches(new Touch { position = to, phase = TouchPhase.Moved });
			Host.Frame();
			Host.SetTouches(new Touch { position = to, phase = TouchPhase.Ended });
			Host.Run(0.5f);
			Assert.Equal(anchor.position.x, Sector(sector).transform.position.x, 4);
		}
		Assert.Empty(Host.Exceptions);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void BackOrEscapeGoesToTheGarage(bool escape)
	{
		ToLevelSelect(0);
		if (escape) Host.KeyDown(KeyCode.Escape);
		else Play.Click(Run.Ui("Back"), Play.UICamera);
		// Scene index 2 is the one Back or Escape must load.
		Play.Until(() => Application.loadedLevel == 2, 5f);
		Assert.Empty(Host.Exceptions);
	}
}
