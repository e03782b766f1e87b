/*
 * Tests the garage end to end through simulated input: browsing categories, buying items and ammo
 * with scrap, choosing the special, and leaving. The static helpers here are also used by
 * GarageMoneyTests. ToGarage boots to the menu, and EnterGarage writes the scrap and any other
 * progress to prefs before clicking GARAGE. Because of that order, the shop reads those values
 * when it opens. Tap simulates a mouse click with Fire1 for item icons, and Touch simulates a
 * finger for buttons that ButtonManager tracks. Tests then compare GlobalVars, saved prefs and
 * which scene objects exist.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The garage (ShopState, ShopManager): browsing, buying with scrap, the special, leaving.</summary>
public class GarageTests : IDisposable
{
	/// <summary>Each test starts and ends with no store or advert state, and no listeners left by an
	/// engine that an earlier test ran.</summary>
	public GarageTests() { ResetStandIns(); }
	/// <summary>
	/// Runs after each test so the next test class also starts without store or advert state.
	/// </summary>
	public void Dispose() { ResetStandIns(); }

	/// <summary>
	/// Shared with GarageMoneyTests through its static using of this class.
	/// </summary>
	internal static void ResetStandIns()
	{
		GoogleIAB.ResetForTest();
		Vungle.ResetForTest();
	}

	/// <summary>Boots to the menu on empty prefs, then EnterGarage.</summary>
	internal static void ToGarage(int scrap, params (PrefsName name, float value)[] saved)
	{
		Play.ToMenu();
		EnterGarage(scrap, saved);
	}

	/// <summary>From the main menu: saves the given progress, then GARAGE as a player clicks it;
	/// returns once the categories plate has come down.</summary>
	internal static void EnterGarage(int scrap, params (PrefsName name, float value)[] saved)
	{
		// Scrap is always written, so an empty saved list still sets the amount the garage opens
		// with.
		PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.CURRENT_SCRAP], scrap, false);
		// Names ending in _AMMO are saved as floats. All other names are cast to int, so
		// (PrefsName.FLAK_LEVEL, 1) saves the int 1.
		foreach (var s in saved)
			if (s.name.ToString().EndsWith("_AMMO")) PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[s.name], s.value, false);
			else PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[s.name], (int)s.value, false);
		Play.Click(GameObject.Find("UI Root (2D)/Camera/Anchor/Panel/GARAGE"), Play.UICamera);
		// Waits up to 10 s for ShopState. The extra second lets the categories plate finish coming
		// down before the test taps anything.
		Play.Until(() => Managers.Game.State is ShopState, 10f);
		Host.Run(1f);
	}

	/// <summary>
	/// Icons live in the world, so taps are placed by projecting the icon's position through the
	/// main camera.
	/// </summary>
	static Vector3 OnScreen(GameObject go) { return Camera.main.WorldToScreenPoint(go.transform.position); }

	/// <summary>A tap on an icon: Fire1 held one frame at its place, then let go (ShopManager.OnUpdate).</summary>
	internal static void Tap(GameObject go)
	{
		// The mouse button and the Fire1 axis change together, so the press is seen for one frame
		// and the release on the next.
		Vector3 p = OnScreen(go);
		Host.MouseDown(0, p);
		Host.SetAxis("Fire1", 1f);
		Host.Frame();
		Host.MouseUp(0, p);
		Host.SetAxis("Fire1", 0f);
		Host.Frame();
	}

	/// <summary>A finger's tap on a button that ButtonManager tracks (a category, Buy): it begins,
	/// then ends on the next frame at the same point.</summary>
	internal static void Touch(GameObject go)
	{
		Vector3 p = OnScreen(go);
		// The touch begins and ends at the same point one frame apart, which reads as a tap and
		// not a drag.
		Host.SetTouches(new Touch { position = p, phase = TouchPhase.Began });
		Host.Frame();
		Host.SetTouches(new Touch { position = p, phase = TouchPhase.Ended });
		Host.Frame();
	}

	/// <summary>
	/// For example, "Flak 1" finds "Button Plate/Button Holder/Flak 1 Plate/Flak 1".
	/// </summary>
	internal static GameObject Icon(string name) { return GameObject.Find("Button Plate/Button Holder/" + name + " Plate/" + name); }
	/// <summary>
	/// At most one of Buy and Buy Inactive is expected at a time; tests read which one exists, or
	/// that neither does, as the item's state.
	/// </summary>
	internal static GameObject Buy { get { return GameObject.Find("Infoscreen/Buy"); } }
	internal static GameObject BuyInactive { get { return GameObject.Find("Infoscreen/Buy Inactive"); } }

	internal static void OpenCategory(string name)
	{
		// If the categories plate is showing, it is tapped first and given 1.2 s to move before
		// the category button is touched.
		if (GameObject.Find("Categories") != null)
		{
			Tap(GameObject.Find("Categories"));
			Host.Run(1.2f);
		}
		Touch(GameObject.Find("Button Plate/Button Holder/Category " + name));
		Host.Run(1.2f);
	}

	/// <summary>
	/// Ammo is read as a float and levels and scrap as ints, matching how EnterGarage saves them.
	/// </summary>
	internal static float Saved(PrefsName name) { return PlayerPrefsManager.GetVarsFloat(PlayerPrefsManager.prefsNames[name]); }
	internal static int SavedInt(PrefsName name) { return PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[name]); }

	/// <summary>
	/// Checks which parts are mounted on the player's tank model.
	/// </summary>
	static bool Shown(string part) { return GameObject.Find("Player Vehicle/Bottom/Center/" + part) != null; }

	[Fact]
	public void APlayerBuysAnUpgradeAndAWeaponThenStartsAndTheTankDrivesToLevelSelect()
	{
		ToGarage(5000);
		Assert.Equal("5000", GameObject.Find("UI Root (2D)/Camera/Anchor/Scrap Panel/Scrap/Label").GetComponent<UILabel>().text);

		OpenCategory("Tank");
		Tap(Icon("Hull 1"));
		Assert.NotNull(GameObject.Find("Item Title Bar(Clone)"));
		Touch(Buy);
		Assert.Equal(1, GlobalVars.itemLevel[ItemType.Hull]);
		// Hull 1 costs 1000: 5000 − 1000 = 4000.
		Assert.Equal(4000, GlobalVars.scrapMetal);
		Assert.Equal(1, SavedInt(PrefsName.HULL_LEVEL));
		Assert.Equal(4000, SavedInt(PrefsName.CURRENT_SCRAP));
		Assert.Equal("4000", GameObject.Find("UI Root (2D)/Camera/Anchor/Scrap Panel/Scrap/Label").GetComponent<UILabel>().text);
		// Waits 2.5 s for the buy effect to finish before checking the swapped hull.
		Host.Run(2.5f);
		Assert.True(Shown("Hull 1") && !Shown("Hull 0"), "the buy effect swaps the hull");

		OpenCategory("Weapons");
		Tap(Icon("Flak 1"));
		Touch(Buy);
		Assert.Equal(1, SavedInt(PrefsName.FLAK_LEVEL));
		Assert.Equal(500f, Saved(PrefsName.FLAK_AMMO));
		// Flak 1 costs 30 (4000 − 30 = 3970), sets flak ammo to 500 and makes flak the special.
		Assert.Equal(3970, SavedInt(PrefsName.CURRENT_SCRAP));
		Host.Run(2.5f);
		Assert.Equal(ItemType.Flak, GlobalVars.specialActive);
		Assert.True(Shown("Special Turret/player_turret_flak_core"));

		GameObject tank = GameObject.Find("Player Vehicle");
		float x = tank.transform.position.x;
		Play.Click(GameObject.Find("UI Root (2D)/Camera/Anchor/Panel/Start"), Play.UICamera);
		Host.Run(1f);
		// Within one second of Start, the tank must have moved more than 50 units to the right.
		Assert.True(tank.transform.position.x > x + 50f, "the tank drives off");
		Play.Until(() => Application.loadedLevel == (int)Scene.selectLevel, 5f);
		Assert.Empty(Host.Exceptions);
		// The state is checked one frame after the level-select scene has loaded.
		Host.Frame();
		Assert.IsType<LevelSelectState>(Managers.Game.State);
	}

	[Fact]
	public void CheckBuyStateLetsOnlyTheNextAffordableLevelBeBoughtAndAnOwnedWeaponBecomesTheSpecial()
	{
		ToGarage(2000, (PrefsName.LASER_LEVEL, 1));
		OpenCategory("Weapons");

		// Owned levels carry a full star.
		Assert.NotNull(Icon("Laser 1").transform.Find("Star Full(Clone)"));
		Assert.Equal("700", Icon("Heavy 1").GetComponentInChildren<TextSprite>().Text);
		Tap(Icon("Laser 1"));
		// Tapping an owned item shows neither Buy button and makes that weapon the special, saved
		// as "Laser".
		Assert.True(Buy == null && BuyInactive == null, "owned");
		Assert.Equal(ItemType.Laser, GlobalVars.specialActive);
		Assert.Equal("Laser", PlayerPrefsManager.GetVarsString(PlayerPrefsManager.prefsNames[PrefsName.SPECIAL_ACTIVE]));
		Assert.True(Shown("Special Turret/player_turret_laser_core"));
		Tap(Icon("Heavy 1"));
		// Selecting a weapon the player can buy does not change the special.
		Assert.NotNull(Buy);
		Assert.Equal(ItemType.Laser, GlobalVars.specialActive);
		Tap(Icon("Laser 2"));
		// Laser 2 costs more than the 2000 scrap held.
		Assert.True(Buy == null && BuyInactive != null, "too dear");
		Tap(Icon("Flak 2"));
		// Flak 2 is refused because Flak 1 is not owned.
		Assert.True(Buy == null && BuyInactive != null, "level 2 before level 1");

		// Touching the inactive button must buy nothing and keep the 2000 scrap.
		Touch(BuyInactive);
		Assert.Equal(0, GlobalVars.itemLevel[ItemType.Flak]);
		Assert.Equal(2000, SavedInt(PrefsName.CURRENT_SCRAP));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AmmoIsBoughtUpToItsCapAndScrapIsSavedAtWhatThePurchasesLeave()
	{
		// 130 scrap, with flak already at 400 of its level 1 maximum of 500.
		ToGarage(130, (PrefsName.CANNON_LEVEL, 1), (PrefsName.FLAK_LEVEL, 1), (PrefsName.FLAK_AMMO, 400f), (PrefsName.LASER_LEVEL, 2));
		OpenCategory("Consumables");

		Tap(Icon("Ammo Cannon"));
		Touch(Buy);
		Assert.True(Buy == null && BuyInactive != null, "one super shot per cannon level");
		Tap(Icon("Ammo Flak"));
		Touch(Buy);
		Assert.True(Buy == null && BuyInactive != null, "flak at its level's maximum");
		Tap(Icon("Ammo Laser"));
		Touch(Buy);
		Touch(Buy);
		// After one cannon buy, one flak buy and two laser buys, 125 scrap is spent and 5 remain,
		// too little for another laser buy.
		Assert.True(Buy == null && BuyInactive != null, "5 scrap left");
		Touch(BuyInactive);

		Assert.Equal(new[] { 1f, 500f, 500f }, new[] { GlobalVars.ammoCannon, GlobalVars.ammoFlak, GlobalVars.ammoLaser });
		Assert.Equal(new[] { 1f, 500f, 500f }, new[] { Saved(PrefsName.CANNON_AMMO), Saved(PrefsName.FLAK_AMMO), Saved(PrefsName.LASER_AMMO) });
		// The scrap saved is what the purchases left, not the 130 the test started with.
		Assert.Equal(5, SavedInt(PrefsName.CURRENT_SCRAP));
		Assert.Empty(Host.Exceptions);
	}

	/// <summary>The pad's stick pushed one step (1 right, -1 left) and let back to the centre.</summary>
	static void Stick(float x)
	{
		// Returning the axis to 0 on the next frame makes each call one step, not a held push.
		Host.SetAxis("Pad Axis 2", x);
		Host.Frame();
		Host.SetAxis("Pad Axis 2", 0f);
		Host.Frame();
	}

	static void PadA()
	{
		// The 0.1 s run lets the press be handled before the caller checks.
		Host.ButtonDown("Pad A");
		Host.Run(0.1f);
	}

	[Fact]
	public void ThePadOpensTheSecondCategoryAndBuysTheSecondItemOnlyWhereBuyIsShown()
	{
		// 600 scrap and Flak 1 owned, so Flak 2 is the next buyable flak level.
		ToGarage(600, (PrefsName.FLAK_LEVEL, 1));
		Stick(1);
		Stick(-1);
		Stick(-1);
		PadA();
		Host.Run(1.5f);
		Assert.NotNull(Icon("Flak 2"));

		// The selection starts on the fourth item (Heavy 1); two steps left is the second, Flak 2.
		Stick(-1);
		Stick(-1);
		Assert.NotNull(Buy);
		PadA();
		Assert.Equal(2, GlobalVars.itemLevel[ItemType.Flak]);
		// Flak 2 costs 500: 600 − 500 = 100.
		Assert.Equal(100, SavedInt(PrefsName.CURRENT_SCRAP));
		Host.Run(1.5f);

		// Flak 3 is too dear: its Buy is inactive and the pad's confirm buys nothing.
		Stick(-1);
		Assert.NotNull(BuyInactive);
		PadA();
		Assert.Equal(2, GlobalVars.itemLevel[ItemType.Flak]);
		Assert.Equal(100, SavedInt(PrefsName.CURRENT_SCRAP));
		Assert.Empty(Host.Exceptions);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void MenuOrEscapeGoesBackToTheMainMenu(bool escape)
	{
		ToGarage(0);
		// Both the Escape key and the Menu button must end in MainMenuState within 5 s.
		if (escape) Host.KeyDown(KeyCode.Escape);
		else Play.Click(GameObject.Find("UI Root (2D)/Camera/Anchor/Panel/Menu"), Play.UICamera);
		Play.Until(() => Managers.Game.State is MainMenuState, 5f);
		Assert.Empty(Host.Exceptions);
	}
}
