using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class HudTests
{
	/// <summary>The powerups GameplayManager keeps (SpawnPowerup's list).</summary>
	static List<Powerup> Powerups
	{
		get { return (List<Powerup>)typeof(GameplayManager).GetField("powerup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Managers.Gameplay); }
	}

	static GameObject Origin(float x, float y)
	{
		GameObject go = new GameObject("Cargo");
		go.transform.position = new Vector3(x, y, 0f);
		return go;
	}

	static float SavedAmmo(PrefsName name) { return PlayerPrefsManager.GetVarsFloat(PlayerPrefsManager.prefsNames[name]); }

	/// <summary>Active health pips by colour: green, yellow, red (InterfaceManager parents them to the main camera).</summary>
	static string Pips()
	{
		int[] count = new int[3];
		foreach (Transform pip in GameObject.Find("Main Camera").transform)
			if (pip.name.StartsWith("Health") && pip.gameObject.activeInHierarchy)
				count[pip.name.Contains("Green") ? 0 : pip.name.Contains("Yellow") ? 1 : 2]++;
		return string.Join(" ", count);
	}

	[Fact]
	public void KillsScrapPowerupsHitsAndPopupsShowOnTheHudUntilTheTanksDeathEndsTheRun()
	{
		Run.Start(1, 0, () =>
		{
			Run.Save(PrefsName.PHASES_UNLOCKED, 3);
			Run.Save(PrefsName.HULL_LEVEL, 1);
			Run.Save(PrefsName.FLAK_LEVEL, 2);
			Run.Save(PrefsName.FLAK_AMMO, 995f);
			Run.Save(PrefsName.SPECIAL_ACTIVE, "Flak");
		});
		int kills = PlayerPrefsManager.kills;
		UILabel popup = Run.Ui("Controls/Popup Message").GetComponent<UILabel>();
		Managers.Interface.queuedMessages.Add(new PopupMessageData("WAVE COMPLETED", true));

		// The tutorial's message waits until the special fires; then the others show one at a time and leave.
		Host.Run(4f);
		Assert.Equal("SECOND TOUCH TO FIRE SPECIAL", popup.text);
		Assert.Equal(new[] { "SECOND TOUCH TO FIRE SPECIAL", "LEVEL 10", "WAVE COMPLETED" }, Managers.Interface.queuedMessages.Select(m => m.text));
		Host.SetTouches(Run.Finger(0, new Vector2(300f, 300f), TouchPhase.Began), Run.Finger(1, new Vector2(700f, 300f), TouchPhase.Began));
		Host.Frame();
		Host.SetTouches(Run.Finger(0, new Vector2(300f, 300f), TouchPhase.Ended), Run.Finger(1, new Vector2(700f, 300f), TouchPhase.Ended));
		Host.Frame();
		List<string> shown = new List<string>();
		for (int i = 0; i < 300; i++, Host.Frame())
			if (popup.text != "" && (shown.Count == 0 || shown[shown.Count - 1] != popup.text)) shown.Add(popup.text);
		Assert.Equal(new[] { "SECOND TOUCH TO FIRE SPECIAL", "LEVEL 10", "WAVE COMPLETED" }, shown);
		Assert.Empty(Managers.Interface.queuedMessages);
		Assert.Equal(2000f, popup.transform.localPosition.x);
		// T, which skips a held message, does nothing with none queued.
		Host.KeyDown(KeyCode.T);
		Host.Frame();
		Assert.Empty(Host.Exceptions);
		Assert.Equal(2000f, popup.transform.localPosition.x);

		// The ammo bar: flak's ammo against its level's maximum, in the level 2 bar (0.65 wide when full).
		Assert.Equal(985f, GlobalVars.ammoFlak);
		Assert.Equal(985f / 1000f * 0.65f, Managers.Interface.ammoBar.bar.transform.localScale.x, 4);
		Assert.Equal(new[] { false, true, false }, Managers.Interface.ammoBar.emptyBar.Select(b => b.activeInHierarchy));

		// A kill in sector 1 scores 20; its 3 scrap pieces fly to the tank and count on the label.
		Managers.Gameplay.enemyDestroyed(EnemyType.Tank, 0, 3f, new Vector3(700f, 150f, 0f), ProjectileType.Flak, Origin(700f, 150f));
		Host.Frame();
		Assert.Equal(20f, Managers.Score.currentScore);
		Assert.Equal("20", Run.Ui("Controls/Score").GetComponent<UILabel>().text);
		Assert.NotNull(GameObject.Find("Scrap Metal(Clone)"));
		Play.Until(() => GameObject.Find("Scrap Metal(Clone)") == null, 4f);
		Assert.Equal(3, GlobalVars.scrapMetal);
		Assert.Equal("3", Run.Ui("Controls/Scrap/Label").GetComponent<UILabel>().text);

		// A cargo shot down drops a powerup: it falls, bounces on the ground and grants once near the tank.
		Managers.Gameplay.enemyDestroyed(EnemyType.Cargo, 0, 0f, new Vector3(700f, 500f, 0f), ProjectileType.Basic, Origin(700f, 500f));
		Powerup powerup = Assert.Single(Powerups);
		Transform drop = powerup.transform;
		float lowest = drop.position.y, bounce = 0f;
		Play.Until(() =>
		{
			if (!powerup) return true;
			// Its path until the grant (the pickup's rise comes after it).
			if (GlobalVars.scrapMetal == 3 && GlobalVars.ammoFlak == 985f) { lowest = Mathf.Min(lowest, drop.position.y); bounce = Mathf.Max(bounce, drop.position.y - lowest); }
			return false;
		}, 10f);
		Assert.Equal(118f, lowest);
		Assert.True(bounce > 5f);
		if (powerup.powerupType == PowerupType.Flak) Assert.Equal(1000f, GlobalVars.ammoFlak);
		else Assert.Equal(3 + GlobalVars.powerupScrapBonus, GlobalVars.scrapMetal);
		Assert.Equal(GlobalVars.scrapMetal.ToString(), Run.Ui("Controls/Scrap/Label").GetComponent<UILabel>().text);
		Assert.Equal(GlobalVars.ammoFlak, SavedAmmo(PrefsName.FLAK_AMMO));
		int scrap = GlobalVars.scrapMetal;

		// Hull 1 holds 4 hitpoints: green pips down to 3, then the two yellow ones, then the red one.
		PlayerCombat tank = GameObject.Find("Player Vehicle").GetComponent<PlayerCombat>();
		Assert.Equal("4 0 0", Pips());
		string[] pips = { "3 0 0", "0 2 0", "0 0 1", "0 0 0" };
		float death = 0f;
		foreach (string shows in pips)
		{
			tank.playerHit();
			Assert.Equal(shows, Pips());
			death = Time.time;
			Host.Run(2f);
		}

		// Dead: 4 seconds later the run ends once, saving the collected scrap, and the victory level opens.
		Assert.True(GlobalVars.playerDeath);
		Play.Until(() => Application.loadedLevel == (int)Scene.victory, 3f);
		Assert.InRange(Time.time - death, 4f, 4.05f);
		Host.Frame();
		Assert.IsType<VictoryState>(Managers.Game.State);
		Assert.Equal(scrap, PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.CURRENT_SCRAP]));
		Assert.Equal(kills + 2, PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.TOTAL_KILLS]));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void PowerupsOfferScrapAndOnlyTheAmmoOfOwnedWeaponsBelowTheirMaximumWhichTheyDoNotPass()
	{
		Run.Start(0, 0, () => Run.Save(PrefsName.TUTORIAL_SPECIAL, 1));
		GameObject origin = Origin(600f, 400f);

		// Nothing owned: scrap only. Then flak below its level 1 maximum and missiles at 0 join;
		// heavy at its level 2 maximum and the unowned laser do not.
		foreach (bool owned in new[] { false, true })
		{
			if (owned)
			{
				GlobalVars.itemLevel[ItemType.Flak] = 1; GlobalVars.ammoFlak = 400f;
				GlobalVars.itemLevel[ItemType.Heavy] = 2; GlobalVars.ammoHeavy = 1000f;
				GlobalVars.itemLevel[ItemType.Missile] = 3; GlobalVars.ammoMissile = 0f;
			}
			for (int i = 0; i < 40; i++) Managers.Gameplay.SpawnPowerup(origin);
			PowerupType[] kinds = Powerups.Select(p => p.powerupType).Distinct().OrderBy(k => k).ToArray();
			Assert.Equal(owned ? new[] { PowerupType.Scrap, PowerupType.Flak, PowerupType.Missile } : new[] { PowerupType.Scrap }, kinds);
			if (!owned) { foreach (Powerup p in Powerups) Object.Destroy(p.gameObject); Host.Frame(); Host.Frame(); }
		}

		// All 80 fall together and each grants once: 250 ammo up to the level's maximum, saved, or the scrap bonus.
		int scraps = Powerups.Count(p => p.powerupType == PowerupType.Scrap);
		Play.Until(() => Powerups.Count == 0, 10f);
		Assert.Equal(500f, GlobalVars.ammoFlak);
		Assert.Equal(1000f, GlobalVars.ammoHeavy);
		Assert.Equal(1500f, GlobalVars.ammoMissile);
		Assert.Equal(new[] { 500f, 0f, 1500f }, new[] { SavedAmmo(PrefsName.FLAK_AMMO), SavedAmmo(PrefsName.HEAVY_AMMO), SavedAmmo(PrefsName.MISSILE_AMMO) });
		Assert.Equal(scraps * GlobalVars.powerupScrapBonus, GlobalVars.scrapMetal);
		Assert.Empty(Host.Exceptions);
	}

	[Theory]
	[InlineData(0, 10)]
	[InlineData(2, 30)]
	public void AKillScoresTenMorePerSectorAndParachutesMissilesAndBombsAreNoKills(int sector, int score)
	{
		Run.Start(sector, 0, () => { Run.Save(PrefsName.TUTORIAL_SPECIAL, 1); Run.Save(PrefsName.PHASES_UNLOCKED, 6); });
		GameObject origin = Origin(600f, 400f);
		int kills = PlayerPrefsManager.kills, missileKills = PlayerPrefsManager.missileKills;
		foreach (EnemyType type in new[] { EnemyType.Parachute, EnemyType.MissileSmall, EnemyType.FighterBomb })
			Managers.Gameplay.enemyDestroyed(type, 0, 0f, origin.transform.position, ProjectileType.Missile, origin);
		Assert.Equal(0f, Managers.Score.currentScore);
		Assert.Equal(new[] { kills, missileKills }, new[] { PlayerPrefsManager.kills, PlayerPrefsManager.missileKills });

		// A cargo that falls by itself (hit by no shot) counts, but drops no powerup.
		Managers.Gameplay.enemyDestroyed(EnemyType.Cargo, 0, 0f, origin.transform.position, ProjectileType.None, origin);
		Managers.Gameplay.enemyDestroyed(EnemyType.Helicopter, 0, 0f, origin.transform.position, ProjectileType.Missile, origin);
		Host.Frame();
		Assert.Empty(Powerups);
		Assert.Equal(2 * score, Managers.Score.currentScore);
		Assert.Equal((2 * score).ToString(), Run.Ui("Controls/Score").GetComponent<UILabel>().text);
		Assert.Equal(new[] { kills + 2, missileKills + 1 }, new[] { PlayerPrefsManager.kills, PlayerPrefsManager.missileKills });
	}
}
