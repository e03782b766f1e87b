// The garage level's bare scene objects and prefabs (see SceneSetup).
using UnityEngine;

public static partial class SceneSetup
{
	static void Garage(GameObject panel)
	{
		new GameObject("Wheel 1");
		new GameObject("Wheel 2");
		new GameObject("Godray", typeof(Animation));
		new GameObject("Left Interface");
		GameObject anchor = panel.transform.parent.gameObject;
		GarageButton(panel, "Start", new Vector3(400f, -300f, 0f));
		GarageButton(panel, "Menu", new Vector3(-400f, -300f, 0f));
		Child(GarageButton(panel, "Free Scrap", new Vector3(-400f, 300f, 0f)), "Label", typeof(UILabel));

		GameObject scrap = Child(Child(anchor, "Scrap Panel"), "Scrap");
		Child(scrap, "Label", typeof(UILabel));
		Child(scrap.transform.parent.gameObject, "Added Scrap", typeof(UILabel), typeof(TweenPosition), typeof(TweenScale), typeof(TweenAlpha));

		GameObject popup = Child(anchor, "Popup Message Panel");
		popup.transform.localPosition = Vector3.up * 1000f;
		GameObject extraScrap = Child(popup, "Extra Scrap", typeof(FreeScrapPopupWindow));
		extraScrap.GetComponent<FreeScrapPopupWindow>().uiLabel = Child(extraScrap, "Label", typeof(UILabel)).GetComponent<UILabel>();
		GarageButton(popup, "Watch Vungle Ad", new Vector3(150f, -100f, 0f));
		GarageButton(popup, "Dont Watch Vungle Ad", new Vector3(-150f, -100f, 0f));
	}

	/// <summary>An NGUI button named for what it does (ShopManager.GarageButtonClicked).</summary>
	static GameObject GarageButton(GameObject parent, string name, Vector3 localPosition)
	{
		GameObject button = Child(parent, name, typeof(GarageButton));
		Child(button, "Background", typeof(UISprite)).transform.localScale = new Vector3(200f, 80f, 1f);
		NGUITools.AddWidgetCollider(button);
		button.transform.localPosition = localPosition;
		return button;
	}

	static void GaragePrefabs()
	{
		// The shop's icons, by the prefab names ShopManager gives each ShopIcon.
		string[] icons = { "Category Tank", "Category Weapons", "Category Consumables", "Category Scrap",
			"Hull 1", "Hull 2", "Hull 3", "Turret 1", "Turret 2", "Turret 3", "Cannon 1", "Cannon 2", "Cannon 3",
			"Flak 1", "Flak 2", "Flak 3", "Heavy 1", "Heavy 2", "Heavy 3", "Laser 1", "Laser 2", "Laser 3",
			"Missile 1", "Missile 2", "Missile 3", "Ammo Cannon", "Ammo Flak", "Ammo Heavy", "Ammo Laser", "Ammo Missile",
			"Scrap Double", "Scrap 1", "Scrap 2", "Scrap 3", "Scrap 4", "Scrap 5" };
		for (int i = 0; i < icons.Length; i++)
			Prefab("Shop/Icon/" + icons[i], typeof(ShopIconObject)).GetComponent<ShopIconObject>().iconType = (ShopIcon)i;
		Prefab("Shop/Categories Button", typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(100f, 60f, 1f);
		Prefab("Shop/Buy", typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(150f, 60f, 1f);

		Prefab("Interface/Font Yellow Characther", typeof(FontRect));

		GameObject ammoBar = Prefab("Shop/Ammo Bar", typeof(AmmoBar));
		AmmoBar bar = ammoBar.GetComponent<AmmoBar>();
		bar.bar = Child(ammoBar, "Bar");
		Child(bar.bar, "Bar Sprite", typeof(MeshRenderer));
		bar.emptyBar = new[] { Child(ammoBar, "Empty Bar 1"), Child(ammoBar, "Empty Bar 2"), Child(ammoBar, "Empty Bar 3") };
		GameObject cannonBar = Prefab("Shop/Ammo Bar Cannon", typeof(AmmoBarCannon));
		AmmoBarCannon cannon = cannonBar.GetComponent<AmmoBarCannon>();
		cannon.ammoShot = new[] { Child(cannonBar, "Shot 1"), Child(cannonBar, "Shot 2"), Child(cannonBar, "Shot 3") };
		cannon.icon = Child(cannonBar, "Icon");
		cannon.emptyBar = new[] { Child(cannonBar, "Empty Bar 1"), Child(cannonBar, "Empty Bar 2"), Child(cannonBar, "Empty Bar 3") };

		PlayerVehicle();
	}

	/// <summary>The tank with every variant of its parts, as PlayerEntity.initialize finds them.</summary>
	static void PlayerVehicle()
	{
		GameObject vehicle = Prefab("Player/Player Vehicle", typeof(PlayerGarage), typeof(PlayerCombat));
		GameObject bottom = Child(vehicle, "Bottom");
		GameObject center = Child(bottom, "Center");
		GameObject front = Child(center, "Front Cannon");
		GameObject turret = Child(center, "Basic Turret");
		GameObject basicCannon = Child(turret, "Basic Cannon");
		GameObject special = Child(center, "Special Turret");
		GameObject specialCannon = Child(special, "Special Cannon");
		string[] suffix = { "", "1", "2", "3" };
		for (int i = 0; i < 4; i++)
		{
			Child(center, "Hull " + i, typeof(MeshRenderer));
			Child(bottom, "player_tank_track" + suffix[i], typeof(Animation));
			Child(front, "player_tank_cannon" + (i == 0 ? "0" : suffix[i - 1]));
			Child(turret, "player_turret_basic_core" + suffix[i]);
			Child(basicCannon, "player_turret_basic_cannon" + suffix[i]);
		}
		foreach (string weapon in new[] { "flak", "heavy", "laser", "rocket" })
		{
			Child(special, "player_turret_" + weapon + "_core", typeof(Animation));
			Child(specialCannon, "player_turret_" + weapon + "_cannon");
		}
	}
}
