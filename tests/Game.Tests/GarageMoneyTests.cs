/*
 * Tests the garage's two ways to get scrap without spending it: store purchases and a watched
 * advert. Each test drives the real UI through the shared helpers in GarageTests, such as
 * ToGarage, Tap, Touch and SavedInt. It then checks both the in-memory globals and the saved
 * prefs. GoogleIAB and Vungle are put in a known state by ResetStandIns, both before each test and
 * in Dispose after it.
 */
using System;
using UnityEngine;
using Xunit;
using static GarageTests;

/// <summary>The garage's real-money items (billing stand-in) and free scrap for an advert (Vungle stand-in).</summary>
public class GarageMoneyTests : IDisposable
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before every test, and Dispose
	/// runs after it.
	/// </summary>
	public GarageMoneyTests() { ResetStandIns(); }
	public void Dispose() { ResetStandIns(); }

	/// <summary>
	/// Returns null while the Free Scrap button is absent, which the advert tests use to check
	/// whether it is offered.
	/// </summary>
	static GameObject FreeScrap { get { return GameObject.Find("UI Root (2D)/Camera/Anchor/Panel/Free Scrap"); } }
	static string LastAdvertKey { get { return PlayerPrefsManager.prefsNames[PrefsName.LAST_VUNGLE_DATETIME]; } }

	/// <summary>
	/// The 0.1 s run after the click lets the button's handlers finish before the caller asserts.
	/// </summary>
	static void Click(string path)
	{
		Play.Click(GameObject.Find("UI Root (2D)/Camera/Anchor/" + path), Play.UICamera);
		Host.Run(0.1f);
	}

	[Fact]
	public void ScrapPacksAndTheDoublerAreGrantedOnlyWhenTheStoreTakesThePayment()
	{
		ToGarage(1000);
		OpenCategory("Scrap");
		Tap(Icon("Scrap 1"));
		Touch(Buy);
		Host.Run(0.1f);
		// Buy without a paid mark grants nothing: the saved scrap stays at 1000.
		Assert.Equal(1000, SavedInt(PrefsName.CURRENT_SCRAP));

		GoogleIAB.MarkPaidForTest(GlobalVars.productId[1]);
		Touch(Buy);
		Host.Run(0.1f);
		// Once paid, the pack adds 2500: 1000 + 2500 = 3500, both in GlobalVars and in prefs.
		Assert.Equal(3500, GlobalVars.scrapMetal);
		Assert.Equal(3500, SavedInt(PrefsName.CURRENT_SCRAP));

		Tap(Icon("Scrap Double"));
		Touch(Buy);
		Host.Run(0.1f);
		Assert.False(GlobalVars.scrapDoubler);
		GoogleIAB.MarkPaidForTest(GlobalVars.productId[0]);
		Touch(Buy);
		Host.Run(0.1f);
		Assert.True(GlobalVars.scrapDoubler);
		Assert.Equal(1, SavedInt(PrefsName.DOUBLER_BOUGHT));
		// The doubler changes no scrap; it only sets the flag and DOUBLER_BOUGHT.
		Assert.Equal(3500, SavedInt(PrefsName.CURRENT_SCRAP));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void PurchasesLeftOverFromAnEarlierRunAreConsumedOnceOnTopOfTheSavedScrap()
	{
		// The purchases are made from the menu, before the garage exists, so the garage must pick
		// them up when it opens.
		Play.ToMenu();
		foreach (string id in new[] { GlobalVars.productId[2], GlobalVars.productId[0] })
		{
			GoogleIAB.MarkPaidForTest(id);
			GoogleIAB.purchaseProduct(id);
		}
		Host.Frame();

		// 3000 is saved first, so the expected 8500 is that saved scrap plus 5500 from the two
		// leftover purchases.
		EnterGarage(3000);
		Assert.Equal(8500, SavedInt(PrefsName.CURRENT_SCRAP));
		Assert.Equal(1, SavedInt(PrefsName.DOUBLER_BOUGHT));
		// Leaving to the menu and entering again must leave 8500, proving the purchases were not
		// granted a second time.
		Play.Click(GameObject.Find("UI Root (2D)/Camera/Anchor/Panel/Menu"), Play.UICamera);
		Play.Until(() => Managers.Game.State is MainMenuState, 5f);
		Host.Run(1f);
		Play.Click(GameObject.Find("UI Root (2D)/Camera/Anchor/Panel/GARAGE"), Play.UICamera);
		Play.Until(() => Managers.Game.State is ShopState, 10f);
		Host.Run(1f);
		Assert.Equal(8500, SavedInt(PrefsName.CURRENT_SCRAP));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AWatchedAdvertGrantsTheBonusOfThePhasesUnlockedAndStampsTheTime()
	{
		Vungle.MakeAdvertAvailableForTest(30);
		ToGarage(1000, (PrefsName.PHASES_UNLOCKED, 3));
		Assert.True(FreeScrap != null);
		// With three phases unlocked, the button offers 300.
		Assert.Equal("300", FreeScrap.GetComponentInChildren<UILabel>().text);

		Click("Panel/Free Scrap");
		Assert.Equal("WATCH A VIDEO AND GET 300 SCRAP!", GameObject.Find("UI Root (2D)/Camera/Anchor/Popup Message Panel/Extra Scrap/Label").GetComponent<UILabel>().text);
		Click("Popup Message Panel/Dont Watch Vungle Ad");
		// Declining moves the popup panel to local y 1000 and grants nothing.
		Assert.Equal(Vector3.up * 1000f, GameObject.Find("UI Root (2D)/Camera/Anchor/Popup Message Panel").transform.localPosition);
		Assert.Equal(1000, SavedInt(PrefsName.CURRENT_SCRAP));

		Click("Panel/Free Scrap");
		Click("Popup Message Panel/Watch Vungle Ad");
		Assert.Equal(1300, SavedInt(PrefsName.CURRENT_SCRAP));
		// The stamp must parse in this exact format and be under a minute old.
		DateTime stamp = DateTime.ParseExact(P31Prefs.getString(LastAdvertKey), "MM-dd-yyyy HH:mm:ss", null);
		Assert.True((DateTime.Now - stamp).TotalMinutes < 1);
		// After watching, the button is gone until the next advert is due.
		Assert.Null(FreeScrap);
		Host.Run(2f);
		Assert.Equal("1300", GameObject.Find("UI Root (2D)/Camera/Anchor/Scrap Panel/Scrap/Label").GetComponent<UILabel>().text);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void FreeScrapShowsOnlyWithAnAdvertAndAnHourAfterTheLastOne()
	{
		ToGarage(0);
		Assert.Null(FreeScrap);

		Vungle.MakeAdvertAvailableForTest(30);
		P31Prefs.setString(LastAdvertKey, DateTime.Now.AddMinutes(-30).ToString("MM-dd-yyyy HH:mm:ss"));
		// OnApplicationFocus makes the shop check again whether to offer free scrap;
		// RequireReceiver makes Unity report an error if nothing on the shop handles that message.
		Managers.Shop.SendMessage("OnApplicationFocus", true, SendMessageOptions.RequireReceiver);
		// An advert is available, but the last one was only 30 minutes ago, so no button.
		Assert.Null(FreeScrap);

		P31Prefs.setString(LastAdvertKey, DateTime.Now.AddHours(-2).ToString("MM-dd-yyyy HH:mm:ss"));
		Managers.Shop.SendMessage("OnApplicationFocus", true, SendMessageOptions.RequireReceiver);
		Assert.NotNull(FreeScrap);
		Assert.Empty(Host.Exceptions);
	}
}
