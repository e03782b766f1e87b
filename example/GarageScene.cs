// The garage level's bare scene objects and prefabs (see SceneSetup).
using UnityEngine;

public static partial class SceneSetup
{
	/// <summary>
	/// Builds the garage level on the UI root that PlaceLevel has just made. Decorations go at the
	/// scene root, the three garage buttons go on the panel, and the scrap counter and the popup
	/// panel go on the anchor, which is the panel's parent.
	/// </summary>
	static void Garage(GameObject panel)
	{
		new GameObject("Wheel 1");
		new GameObject("Wheel 2");
		new GameObject("Godray", typeof(Animation));
		new GameObject("Left Interface");
		GameObject anchor = panel.transform.parent.gameObject;
		GarageButton(panel, "Start", new Vector3(0f, -300f, 0f));
		GarageButton(panel, "Menu", new Vector3(-400f, -300f, 0f));
		// The Free Scrap button gets a second child, a Label, beside the Background sprite that
		// Button gives it.
		Child(GarageButton(panel, "Free Scrap", new Vector3(-400f, 300f, 0f)), "Label", typeof(UILabel));

		GameObject scrap = Child(Child(anchor, "Scrap Panel"), "Scrap");
		Child(scrap, "Label", typeof(UILabel));
		// Added Scrap is a sibling of Scrap under Scrap Panel, reached through scrap's parent, and
		// carries position, scale and alpha tweens.
		Child(scrap.transform.parent.gameObject, "Added Scrap", typeof(UILabel), typeof(TweenPosition), typeof(TweenScale), typeof(TweenAlpha));

		GameObject popup = Child(anchor, "Popup Message Panel");
		// Starts 1000 pixels up, above the 768-high screen, as the gameplay pause screen does.
		popup.transform.localPosition = Vector3.up * 1000f;
		GameObject extraScrap = Child(popup, "Extra Scrap", typeof(FreeScrapPopupWindow));
		extraScrap.GetComponent<FreeScrapPopupWindow>().uiLabel = Child(extraScrap, "Label", typeof(UILabel)).GetComponent<UILabel>();
		GarageButton(popup, "Watch Vungle Ad", new Vector3(150f, -100f, 0f));
		GarageButton(popup, "Dont Watch Vungle Ad", new Vector3(-150f, -100f, 0f));
	}

	/// <summary>An NGUI button named for what it does (ShopManager.GarageButtonClicked).</summary>
	static GameObject GarageButton(GameObject parent, string name, Vector3 localPosition)
	{
		// Every garage button is 200 by 80, with a collider fitted to that sprite.
		return Button(parent, name, localPosition, new Vector3(200f, 80f, 1f), typeof(GarageButton));
	}

	static void GaragePrefabs()
	{
		// The shop's icons, by the prefab names ShopManager gives each ShopIcon.
		string[] icons = { "Category Tank", "Category Weapons", "Category Consumables", "Category Scrap",
			"Hull 1", "Hull 2", "Hull 3", "Turret 1", "Turret 2", "Turret 3", "Cannon 1", "Cannon 2", "Cannon 3",
			"Flak 1", "Flak 2", "Flak 3", "Heavy 1", "Heavy 2", "Heavy 3", "Laser 1", "Laser 2", "Laser 3",
			"Missile 1", "Missile 2", "Missile 3", "Ammo Cannon", "Ammo Flak", "Ammo Heavy", "Ammo Laser", "Ammo Missile",
			"Scrap Double", "Scrap 1", "Scrap 2", "Scrap 3", "Scrap 4", "Scrap 5" };
		// Each icon's index is its ShopIcon value: "Category Tank" gets (ShopIcon)0 and "Scrap 5"
		// gets (ShopIcon)35, so inserting, removing or reordering a name changes the value of
		// every icon after it.
		for (int i = 0; i < icons.Length; i++)
			Prefab("Shop/Icon/" + icons[i], typeof(ShopIconObject)).GetComponent<ShopIconObject>().iconType = (ShopIcon)i;
		Prefab("Shop/Categories Button", typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(100f, 60f, 1f);
		Prefab("Shop/Buy", typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(150f, 60f, 1f);

		Prefab("Interface/Font Yellow Characther", typeof(FontRect));
	}
}
