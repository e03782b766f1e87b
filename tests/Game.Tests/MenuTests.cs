/*
 * Boots the game on its own prefs file and drives the main menu with simulated clicks, touches and
 * keys. It checks where each button leads, how scene changes are timed and ordered, and what is
 * read back from saved prefs. Most tests reach the settled menu through Play.ToMenu, then check
 * scene index, Managers.Game.State and GlobalVars. A change loads its level first and sets the
 * matching state one frame later, and a request made during a load is dropped.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main menu (MainMenuManager, MainMenuButton), the sound and music buttons, and the
/// scene changes of GameManager they rest on.</summary>
public class MenuTests
{
	/// <summary>On the loading background: where it was when the level load removed it.</summary>
	class LoadingProbe : MonoBehaviour
	{
		/// <summary>
		/// Static, so the values survive the destruction and the test can read them after the load.
		/// </summary>
		public static Transform parent;
		public static Vector3 position;
		void OnDestroy() { parent = transform.parent; position = transform.localPosition; }
	}

	const string PanelPath = "UI Root (2D)/Camera/Anchor/Panel";

	/// <summary>
	/// Looks a name up below the menu panel, so "sound Button/On" reaches a child of a button.
	/// </summary>
	static GameObject Find(string name) { return GameObject.Find(PanelPath + "/" + name); }

	/// <summary>
	/// A fresh file name on each call gives a boot empty prefs; passing one path to two boots makes
	/// the second read what the first stored.
	/// </summary>
	static string NewPrefsPath() { return Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json"); }

	static void Touch(Vector3 screenPos)
	{
		// One began-phase touch for finger 0, then a frame so the game handles it.
		Host.SetTouches(new Touch { fingerId = 0, position = screenPos, phase = TouchPhase.Began });
		Host.Frame();
	}

	[Fact]
	public void PlayLoadsTheSavedProgressAndGoesToLevelSelectBehindTheLoadingScreen()
	{
		string prefs = NewPrefsPath();
		Host.PrefsPath = prefs;
		Host.Reset();
		PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.HULL_LEVEL], 2, false);
		PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.LASER_LEVEL], 3, false);
		PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.CANNON_AMMO], 2f, false);
		PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.LASER_AMMO], 1234f, false);
		PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.SPECIAL_ACTIVE], ItemType.Laser.ToString());
		PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.PHASES_UNLOCKED], 5, false);
		PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.DOUBLER_BOUGHT], 1, false);
		// Writes the values saved above to the file that Play.ToMenu then boots on.
		PlayerPrefs.Save();

		Play.ToMenu(prefs);
		// LoadingProbe on the loading background records its parent and position when the level
		// load destroys it.
		SceneSetup.Prefab("Interface/Loading/Background", typeof(LoadingProbe));
		// Saved levels are not applied at boot: hull is 0 here and becomes 2 only after PLAY.
		Assert.Equal(0, GlobalVars.itemLevel[ItemType.Hull]);
		Transform panel = GameObject.Find(PanelPath).transform;
		GameObject play = Find("PLAY");
		Vector3 active = play.GetComponent<MainMenuButton>().activePosition;
		float clicked = Time.time;

		Play.Click(play, Play.UICamera);

		// The click disables all three buttons, so no second choice can start while this one runs.
		Assert.All(new[] { "PLAY", "GARAGE", "CREDITS" }, n => Assert.False(Find(n).GetComponent<UIButton>().isEnabled));
		Vector3[] shake = new Vector3[10];
		// Over 10 frames PLAY must move yet stay within 5 units of its active position on x and y.
		for (int i = 0; i < shake.Length; i++) { Host.Frame(); shake[i] = play.transform.localPosition; }
		Assert.True(shake.Distinct().Count() > 1);
		Assert.All(shake, p => Assert.True(Mathf.Abs(p.x - active.x) <= 5f && Mathf.Abs(p.y - active.y) <= 5f));

		Play.Until(() => Application.loadedLevel == 3, 2f);
		// Level 3, the level select, loads about one second after the click.
		Assert.InRange(Time.time - clicked, 0.95f, 1.1f);
		// When the load destroys it, the background sits under Anchor at local (0,0,0), and the
		// panel has moved 2000 units up.
		Assert.Equal("Anchor", LoadingProbe.parent.name);
		Assert.Equal(Vector3.zero, LoadingProbe.position);
		Assert.Equal(Vector3.up * 2000, panel.localPosition);
		Assert.Empty(Host.Exceptions);
		Host.Frame();
		Assert.IsType<LevelSelectState>(Managers.Game.State);

		Assert.Equal(2, GlobalVars.itemLevel[ItemType.Hull]);
		Assert.Equal(3, GlobalVars.itemLevel[ItemType.Laser]);
		// Flak was never saved, so it stays 0; DOUBLER_BOUGHT 1 reads back as true.
		Assert.Equal(0, GlobalVars.itemLevel[ItemType.Flak]);
		Assert.Equal(2f, GlobalVars.ammoCannon);
		Assert.Equal(1234f, GlobalVars.ammoLaser);
		Assert.Equal(ItemType.Laser, GlobalVars.specialActive);
		Assert.Equal(5, GlobalVars.phasesUnlocked);
		Assert.True(GlobalVars.scrapDoubler);
	}

	[Fact]
	public void GarageGoesToTheShopAndAClickWhileItRunsDoesNothing()
	{
		Play.ToMenu();

		Play.Click(Find("GARAGE"), Play.UICamera);
		// Half a second into the garage change, clicks on PLAY and GARAGE must change nothing:
		// level 2 loads and remains a second later.
		Host.Run(0.5f);
		Play.Click(Find("PLAY"), Play.UICamera);
		Play.Click(Find("GARAGE"), Play.UICamera);
		Play.Until(() => Application.loadedLevel != 1, 1f);

		Assert.Equal(2, Application.loadedLevel);
		Assert.Empty(Host.Exceptions);
		Host.Frame();
		Assert.IsType<ShopState>(Managers.Game.State);
		Host.Run(1f);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void CreditsRollThenTheButtonsComeBack(bool clickToEnd)
	{
		Play.ToMenu();
		GameObject[] buttons = new[] { "PLAY", "GARAGE", "CREDITS" }.Select(Find).ToArray();

		Play.Click(Find("CREDITS"), Play.UICamera);
		Host.Run(1.1f);

		Assert.All(buttons, b => Assert.True(b.transform.localPosition.y <= -600f));
		GameObject credits = Find("Credits(Clone)");
		Assert.True(credits.transform.localPosition.y > -384f);
		// Without a click the roll lasts past 15.8 s (1.1 + 14.7) and ends within the next 0.3 s;
		// a click at 3.1 s ends it within 0.3 s.
		Host.Run(clickToEnd ? 2f : 14.7f);
		Assert.NotNull(Find("Credits(Clone)"));
		if (clickToEnd)
		{
			Host.MouseDown(0, new Vector2(1f, 1f));
			Host.MouseUp(0, new Vector2(1f, 1f));
		}
		Host.Run(0.3f);

		Assert.Null(Find("Credits(Clone)"));
		Host.Run(2f);
		Assert.All(buttons, b => Assert.True(b.GetComponent<UIButton>().isEnabled));
		Assert.All(buttons, b => Assert.Equal(b.GetComponent<MainMenuButton>().activePosition, b.transform.localPosition));
		Assert.IsType<MainMenuState>(Managers.Game.State);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ThePromotionShowsEveryFourthMenuAlternatingAndItsStoreButtonOpensItsLink()
	{
		string prefs = NewPrefsPath();
		// Five boots on one prefs file: the first shows one promotion, the next three none, the
		// fifth the other.
		string[] promotions = { "Golddiggers Promotion", null, null, null, "Munch Promotion" };
		string[] links = { "golddiggers", null, null, null, "munchtime" };
		for (int showing = 0; showing < promotions.Length; showing++)
		{
			Play.ToMenu(prefs);
			Assert.Equal(promotions[showing] != null, GameObject.Find("Golddiggers Promotion") != null || GameObject.Find("Munch Promotion") != null);
			Host.Run(1.5f);
			GameObject store = GameObject.Find("Promotion Store Button");
			if (promotions[showing] != null)
			{
				Assert.NotNull(GameObject.Find(promotions[showing]));
				Assert.NotNull(store);
				// The store button is touched through Camera.main, and exactly one URL, ending in
				// that promotion's entry in links, must open.
				Touch(Camera.main.WorldToScreenPoint(store.transform.position));
				Assert.Equal(new[] { "http://clk.studio.example/googleplay/" + links[showing] }, Host.OpenedUrls);
			}
			else
				Assert.Null(store);
			Assert.Empty(Host.Exceptions);
			// Lets the next boot in the loop read what this one stored.
			PlayerPrefs.Save();
		}
	}

	[Fact]
	public void SoundAndMusicButtonsToggleAndTheChoiceIsReadBackAtTheNextStart()
	{
		string prefs = NewPrefsPath();
		Play.ToMenu(prefs);
		Assert.True(AudioManager.soundEnabled);
		Assert.True(AudioManager.musicEnabled);
		Assert.NotNull(Find("sound Button/On"));

		Play.Click(Find("sound Button"), Play.UICamera);
		Play.Click(Find("music Button"), Play.UICamera);

		Assert.False(AudioManager.soundEnabled);
		Assert.False(AudioManager.musicEnabled);
		// Muting sets the Audio Source volume to 0 and swaps the button's On child for Off.
		Assert.Equal(0f, GameObject.Find("Audio Source").GetComponent<AudioSource>().volume);
		Assert.Null(Find("sound Button/On"));
		Assert.NotNull(Find("sound Button/Off"));

		Play.Click(Find("music Button"), Play.UICamera);
		Assert.True(AudioManager.musicEnabled);
		Assert.NotNull(Find("music Button/On"));

		Host.KeyDown(KeyCode.Escape);
		Host.Frame();
		Assert.True(Host.QuitRequested);

		// No PlayerPrefs.Save is called, yet a new boot on the same file reads sound off and music
		// on.
		Play.ToMenu(prefs);
		Assert.False(AudioManager.soundEnabled);
		Assert.True(AudioManager.musicEnabled);
		Assert.NotNull(Find("sound Button/Off"));
		Assert.Null(Find("sound Button/On"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ASceneRequestDuringALoadIsDropped()
	{
		Play.ToMenu();

		// The second request comes while the shop loads and is dropped.
		Managers.Game.ChangeScene(Scene.shop, false);
		Managers.Game.ChangeScene(Scene.selectLevel, false);
		Host.Run(1f);

		Assert.Equal(2, Application.loadedLevel);
		Assert.IsType<ShopState>(Managers.Game.State);
	}

	[Theory]
	[InlineData(Scene.shop, typeof(ShopState))]
	[InlineData(Scene.selectLevel, typeof(LevelSelectState))]
	[InlineData(Scene.gameplay, typeof(GameplayState))]
	[InlineData(Scene.victory, typeof(VictoryState))]
	public void EachLevelSetsItsStateWhenLoaded(Scene scene, Type state)
	{
		Play.ToMenu();

		Managers.Game.ChangeScene(scene, false);
		Host.Frame();
		// Each Scene value cast to int is its level index; after one frame the level is loaded but
		// the state changes only on the next.
		Assert.Equal((int)scene, Application.loadedLevel);
		Assert.IsType<MainMenuState>(Managers.Game.State);
		Host.Frame();
		Assert.IsType(state, Managers.Game.State);
	}

	[Fact]
	public void TheStateIsSetOnceALoad()
	{
		Play.ToMenu();

		Managers.Game.ChangeScene(Scene.shop, false);
		Play.Until(() => Managers.Game.State is ShopState, 1f);
		Managers.Game.ChangeScene(Scene.menu, false);
		Play.Until(() => Managers.Game.State is MainMenuState, 1f);
		// Only exceptions from the two settled seconds are checked.
		Host.Exceptions.Clear();
		Host.Run(2f);

		Transform panel = GameObject.Find(PanelPath).transform;
		// Entering the menu again must leave exactly three menu buttons, PLAY at (0,0,0).
		Assert.Equal(3, panel.GetComponentsInChildren<MainMenuButton>().Length);
		Assert.Equal(Vector3.zero, Find("PLAY").transform.localPosition);
		Assert.Empty(Host.Exceptions);
	}
}
