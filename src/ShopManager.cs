/*
 * Runs the garage shop screen: it builds a horizontal row of item buttons for one category at a
 * time, lets the player pick items by mouse click, drag-scroll or gamepad, and spends scrap to
 * raise upgrade levels or refill ammo kept in GlobalVars and saved through PlayerPrefsManager.
 * OnActivate must run first, because it creates the lists, finds the scene objects and subscribes
 * the store and advert callbacks; OnDeactivate removes those subscriptions. A category change
 * happens in two phases: RemoveButtonPlate records the next menu and starts raising the plate,
 * then UpdateButtonPlate, called each frame from OnUpdate, destroys the plate once it is off
 * screen and SetBuyButtons builds and lowers the new one. Real-money scrap goes through GoogleIAB,
 * whose callbacks credit scrap via activatePurchasedContent, and a fully watched advert grants a
 * bonus.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ShopManager : MonoBehaviour
{
	/// <summary>
	/// Item picked most recently. It stays null until SelectButton sets it, and OnUpdate passes it
	/// to BuyItem when Buy fires.
	/// </summary>
	private ShopIcon? selectedIcon;

	/// <summary>
	/// Pointer position in world space for the current frame. Together with lastFrameMousePos it
	/// gives mouseDelta, the per-frame drag used to scroll the row.
	/// </summary>
	private Vector3 mousePos;

	private Vector3 mouseDelta;

	private Vector3 lastFrameMousePos;

	/// <summary>
	/// While false, the Start, Menu and Free Scrap clicks and row clicks are ignored. It is cleared
	/// during drive-off, on leaving for the menu and while the free-scrap popup is open.
	/// </summary>
	public bool garageButtonsActive;

	/// <summary>
	/// The moving plate. The buttonHolder child carries every row item, so destroying the plate
	/// destroys the whole row.
	/// </summary>
	private GameObject buttonPlate;

	private GameObject buttonHolder;

	/// <summary>
	/// Slot index for the next item in the row. CreateButton, CreateMainButton and CreateRedArrow
	/// derive x from it, and it resets to 0 whenever a row is replaced.
	/// </summary>
	private int buyButtonCounter;

	/// <summary>
	/// Index, from 0 to 2, of the garage clip OnUpdate plays next.
	/// </summary>
	private int garageSoundActive;

	/// <summary>
	/// Seconds between garage clips. OnActivate sets it to 8.
	/// </summary>
	private float garageSoundTime;

	private float garageSoundTimeCounter;

	/// <summary>
	/// Stays at zero while idle. Any positive value starts the drive-off block in OnUpdate, which
	/// then keeps adding elapsed seconds to it.
	/// </summary>
	private float startDelayCounter;

	/// <summary>
	/// Forward speed during drive-off. It grows by 180 per second.
	/// </summary>
	private float tankSpeed;

	private GameObject categoryButton;

	/// <summary>
	/// Object last selected. BuyAmmo uses its name as the itemInfo key when it rebuilds the info
	/// screen.
	/// </summary>
	private GameObject lastIconClicked;

	/// <summary>
	/// Plate animation state: -1 lowering into view, 0 at rest, 1 raising out of view.
	/// </summary>
	private int buttonPlateMovement;

	private GameObject itemTitleBar;

	/// <summary>
	/// Menu that UpdateButtonPlate builds once the raising plate has left the screen.
	/// </summary>
	private string nextButtonPlate;

	public GameObject leftInterface;

	/// <summary>
	/// Total horizontal drag, in world units, that a press must exceed in either direction before
	/// it scrolls the row instead of counting as a click.
	/// </summary>
	private const float startScrollingAfter = 20f;

	private float mouseMovedX;

	/// <summary>
	/// Goes true on the first frame of a press, so lastFrameMousePos is seeded from the press point
	/// and the first delta is zero.
	/// </summary>
	private bool clicked;

	/// <summary>
	/// Once set during a press, releasing that press selects nothing.
	/// </summary>
	private bool scrollModeEnabled;

	/// <summary>
	/// Number of plates in the row, not counting red arrows. It sets the row width and the wrap
	/// distance for scrolling.
	/// </summary>
	private int numberOfButtons;

	private AmmoBarCannon ammoBarCannon;

	private bool gamepadButtonPressed;

	/// <summary>
	/// Every plate and red arrow in the row, in creation order. buttonX holds each one's starting x
	/// at the same index and is used to snap the row back.
	/// </summary>
	private List<GameObject> button;

	private List<float> buttonX;

	private List<GameObject> ammoStatus;

	/// <summary>
	/// Selectable icons in creation order. The gamepad index points into this list.
	/// </summary>
	private List<GameObject> icons;

	private GameObject wheel1;

	private GameObject wheel2;

	private GameObject godray;

	/// <summary>
	/// Prefix for GameObject.Find paths to the UI under the camera anchor.
	/// </summary>
	private const string _anchorPath = "UI Root (2D)/Camera/Anchor/";

	private GameObject _popupMessagePanel;

	private GameObject _popupMessage;

	/// <summary>
	/// Index into GlobalVars.productId and productPrice: 0 is the doubler and 1 to 5 are the scrap
	/// packs.
	/// </summary>
	private int realMoneyItemSelected;

	/// <summary>
	/// Set when a store purchase is requested. Further real-money requests are blocked until a
	/// purchase or consume callback clears it.
	/// </summary>
	private bool buyRealMoneyButtonClicked;

	private GameObject _scrap;

	private UILabel _scrapLabel;

	private const float outOfScreenMoveOffset = 150f;

	private UILabel _addedScrapLabel;

	private TweenPosition _addedScrapPositionTween;

	private TweenScale _addedScrapScaleTween;

	private TweenAlpha _addedScrapAlphaTween;

	private PlayerGarage playerVehicle;

	private GameObject textObject;

	private GameObject scrapSymbol;

	private GameObject buyItemButton;

	private GameObject infoScreen;

	private GameObject selectionBorder;

	private GameObject selectionBorderButton;

	private GameObject selectionBorderMap;

	/// <summary>
	/// Horizontal spacing between slots in the row, in world units.
	/// </summary>
	private const float plateWidth = 130f;

	/// <summary>
	/// Display price strings, indexed the same way as GlobalVars.productId.
	/// </summary>
	private string[] productPrice;

	/// <summary>
	/// Set only by the billing callback. While it is false, the scrap packs report state -1 in
	/// CheckBuyState.
	/// </summary>
	private bool googlePlayBillingSupported;

	/// <summary>
	/// Scrap granted for one full advert. UpdateFreeScrapButton recomputes it.
	/// </summary>
	private int freeScrapBonus;

	/// <summary>
	/// Gamepad position within icons.
	/// </summary>
	private int _selectedButtonIndex;

	private GameObject highscoreText;

	private GameObject highscore;

	/// <summary>
	/// Garage buttons registered by name through AddButtonToDictionary. "Free Scrap" must be
	/// registered before UpdateFreeScrapButton runs, because that method indexes it directly.
	/// </summary>
	private Dictionary<string, GarageButton> _garageButtons;

	/// <summary>
	/// Description lines keyed by icon GameObject name, not by enum.
	/// </summary>
	private Dictionary<string, string[]> itemInfo;

	/// <summary>
	/// Scrap prices, which exist only for items bought with scrap. A missing key therefore marks a
	/// real-money item.
	/// </summary>
	private Dictionary<ShopIcon?, int> itemPrices;

	private Dictionary<ShopIcon?, string> itemNames;

	/// <summary>
	/// True if Fire1 was held last frame. OnUpdate compares it with this frame to detect a release.
	/// </summary>
	private bool mouseDown;

	/// <summary>
	/// Fills the lookup tables. The string keys of itemInfo must match the prefab names passed to
	/// CreateButton, because SetInfoScreen looks them up by GameObject name.
	/// </summary>
	public ShopManager()
	{
		// Index 0 belongs to Scrap_Double and 1 to 5 to Scrap_1 through Scrap_5, the same order
		// CreateIconPrice and activatePurchasedContent use.
		this.productPrice = new string[] { "$0.99", "$0.99", "$1.99", "$2.99", "$3.99", "$5.99" };
		Dictionary<string, string[]> info = new Dictionary<string, string[]>();
		info.Add("Hull 1", new string[] { "tougher tank", "4 hitpoints" });
		info.Add("Hull 2", new string[] { "tougher tank", "5 hitpoints" });
		info.Add("Hull 3", new string[] { "tougher tank", "6 hitpoints" });
		info.Add("Turret 1", new string[] { "stronger basic gun" });
		info.Add("Turret 2", new string[] { "stronger basic gun" });
		info.Add("Turret 3", new string[] { "stronger basic gun" });
		info.Add("Cannon 1", new string[] { "installs", "super shot cannon", "holds 1 super shot" });
		info.Add("Cannon 2", new string[] { "holds 2 super shots" });
		info.Add("Cannon 3", new string[] { "holds 3 super shots" });
		info.Add("Flak 1", new string[] { "installs", "flak cannon", "fires 4 shots" });
		info.Add("Flak 2", new string[] { "fires 6 shots", "increased max ammo" });
		info.Add("Flak 3", new string[] { "fires 8 shots", "increased max ammo" });
		info.Add("Heavy 1", new string[] { "installs", "fusion cannon" });
		info.Add("Heavy 2", new string[] { "increases max power", "increased max ammo" });
		info.Add("Heavy 3", new string[] { "increases max power", "increased max ammo" });
		info.Add("Laser 1", new string[] { "installs", "laser beam" });
		info.Add("Laser 2", new string[] { "stronger beam", "increased max ammo" });
		info.Add("Laser 3", new string[] { "stronger beam", "increased max ammo" });
		info.Add("Missile 1", new string[] { "installs", "missile launcher", "1 homing missile" });
		info.Add("Missile 2", new string[] { "3 homing missiles", "increased max ammo" });
		info.Add("Missile 3", new string[] { "5 homing missiles", "increased max ammo" });
		info.Add("Ammo Cannon", new string[] { "buy 1 supershot" });
		info.Add("Ammo Flak", new string[] { "buy flak ammo" });
		info.Add("Ammo Heavy", new string[] { "buy fusion ammo" });
		info.Add("Ammo Laser", new string[] { "buy laser ammo" });
		info.Add("Ammo Missile", new string[] { "buy missile ammo" });
		info.Add("Scrap Double", new string[] { "doubles earned scrap" });
		info.Add("Scrap 1", new string[] { "2,500 extra scrap" });
		info.Add("Scrap 2", new string[] { "5,500 extra scrap" });
		info.Add("Scrap 3", new string[] { "12,000 extra scrap" });
		info.Add("Scrap 4", new string[] { "30,000 extra scrap" });
		info.Add("Scrap 5", new string[] { "100,000 extra scrap" });
		this.itemInfo = info;
		Dictionary<ShopIcon?, int> prices = new Dictionary<ShopIcon?, int>();
		prices.Add(ShopIcon.Hull_1, 1000);
		prices.Add(ShopIcon.Hull_2, 3000);
		prices.Add(ShopIcon.Hull_3, 9000);
		prices.Add(ShopIcon.Turret_1, 600);
		prices.Add(ShopIcon.Turret_2, 3500);
		prices.Add(ShopIcon.Turret_3, 9900);
		prices.Add(ShopIcon.Cannon_1, 100);
		prices.Add(ShopIcon.Cannon_2, 3000);
		prices.Add(ShopIcon.Cannon_3, 9000);
		prices.Add(ShopIcon.Flak_1, 30);
		prices.Add(ShopIcon.Flak_2, 500);
		prices.Add(ShopIcon.Flak_3, 8000);
		prices.Add(ShopIcon.Heavy_1, 700);
		prices.Add(ShopIcon.Heavy_2, 2500);
		prices.Add(ShopIcon.Heavy_3, 8000);
		prices.Add(ShopIcon.Laser_1, 60);
		prices.Add(ShopIcon.Laser_2, 2500);
		prices.Add(ShopIcon.Laser_3, 8000);
		prices.Add(ShopIcon.Missile_1, 700);
		prices.Add(ShopIcon.Missile_2, 2500);
		prices.Add(ShopIcon.Missile_3, 8000);
		prices.Add(ShopIcon.Cannon_Ammo, 55);
		prices.Add(ShopIcon.Flak_Ammo, 20);
		prices.Add(ShopIcon.Heavy_Ammo, 55);
		prices.Add(ShopIcon.Laser_Ammo, 25);
		prices.Add(ShopIcon.Missile_Ammo, 75);
		this.itemPrices = prices;
		Dictionary<ShopIcon?, string> names = new Dictionary<ShopIcon?, string>();
		names.Add(ShopIcon.Category_Tank, "tank");
		names.Add(ShopIcon.Category_Weapons, "weapons");
		names.Add(ShopIcon.Category_Consumables, "ammo");
		names.Add(ShopIcon.Category_Scrap, "more scrap");
		names.Add(ShopIcon.Hull_1, "scraptank mark II");
		names.Add(ShopIcon.Hull_2, "scraptank mark III");
		names.Add(ShopIcon.Hull_3, "scraptank mark IV");
		names.Add(ShopIcon.Turret_1, "charged blazer");
		names.Add(ShopIcon.Turret_2, "double blazer");
		names.Add(ShopIcon.Turret_3, "charged double blazer");
		names.Add(ShopIcon.Cannon_1, "destroyer cannon");
		names.Add(ShopIcon.Cannon_2, "obliterator cannon");
		names.Add(ShopIcon.Cannon_3, "annihilator cannon");
		names.Add(ShopIcon.Flak_1, "flak cannon");
		names.Add(ShopIcon.Flak_2, "high-density flak cannon");
		names.Add(ShopIcon.Flak_3, "advanced flak cannon");
		names.Add(ShopIcon.Heavy_1, "fusion cannon");
		names.Add(ShopIcon.Heavy_2, "optimized fusion cannon");
		names.Add(ShopIcon.Heavy_3, "portable lhc");
		names.Add(ShopIcon.Laser_1, "laser beam");
		names.Add(ShopIcon.Laser_2, "cooled laser beam");
		names.Add(ShopIcon.Laser_3, "overcharged laser beam");
		names.Add(ShopIcon.Missile_1, "missile launcher");
		names.Add(ShopIcon.Missile_2, "missile tri-pod ");
		names.Add(ShopIcon.Missile_3, "missile hive");
		names.Add(ShopIcon.Cannon_Ammo, "cannon");
		names.Add(ShopIcon.Flak_Ammo, "flak");
		names.Add(ShopIcon.Heavy_Ammo, "heavy");
		names.Add(ShopIcon.Laser_Ammo, "laser");
		names.Add(ShopIcon.Missile_Ammo, "missile");
		names.Add(ShopIcon.Scrap_Double, "scrap doubler");
		names.Add(ShopIcon.Scrap_1, "2,500 scrap");
		names.Add(ShopIcon.Scrap_2, "5,500 scrap");
		names.Add(ShopIcon.Scrap_3, "12,000 scrap");
		names.Add(ShopIcon.Scrap_4, "30,000 scrap");
		names.Add(ShopIcon.Scrap_5, "100,000 scrap");
		this.itemNames = names;
	}

	/// <summary>
	/// Handler for billingSupportedEvent. OnActivate resets the flag just before GoogleIAB.init, so
	/// only a callback in the current session enables the scrap packs.
	/// </summary>
	public void BillingSupported()
	{
		this.googlePlayBillingSupported = true;
	}

	/// <summary>
	/// Adds one refill of the chosen ammo, clamped to the cap for the owned level, and saves it. It
	/// then refreshes the bars and rebuilds the info screen, so the Buy button goes inactive once
	/// ammo is full or unaffordable. BuyItem deducts the price before calling it.
	/// </summary>
	private void BuyAmmo(ShopIcon? icon)
	{
		if (icon.HasValue)
		{
			switch (icon.Value)
			{
				case ShopIcon.Cannon_Ammo:
				{
					// The cannon holds one shot per level. At level 2 with 1 shot, a refill gives
					// 2; at 2 shots it stays at 2.
					GlobalVars.ammoCannon = Mathf.Clamp(GlobalVars.ammoCannon + 1f, 0f, GlobalVars.itemLevel[ItemType.Cannon]);
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.CANNON_AMMO], GlobalVars.ammoCannon, false);
					AudioManager.Play(Camera.main.audio, AudioManager.SFX.CARGO_PICKUP);
					break;
				}
				case ShopIcon.Flak_Ammo:
				{
					// Other weapons gain 250, capped at maxAmmo for the current level. For
					// example, 900 with a cap of 1000 ends at 1000, not 1150.
					GlobalVars.ammoFlak = Mathf.Clamp(GlobalVars.ammoFlak + 250f, 0f, GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Flak]]);
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.FLAK_AMMO], GlobalVars.ammoFlak, false);
					AudioManager.Play(Camera.main.audio, AudioManager.SFX.CARGO_PICKUP);
					break;
				}
				case ShopIcon.Heavy_Ammo:
				{
					GlobalVars.ammoHeavy = Mathf.Clamp(GlobalVars.ammoHeavy + 250f, 0f, GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Heavy]]);
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.HEAVY_AMMO], GlobalVars.ammoHeavy, false);
					AudioManager.Play(Camera.main.audio, AudioManager.SFX.CARGO_PICKUP);
					break;
				}
				case ShopIcon.Laser_Ammo:
				{
					GlobalVars.ammoLaser = Mathf.Clamp(GlobalVars.ammoLaser + 250f, 0f, GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Laser]]);
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.LASER_AMMO], GlobalVars.ammoLaser, false);
					AudioManager.Play(Camera.main.audio, AudioManager.SFX.CARGO_PICKUP);
					break;
				}
				case ShopIcon.Missile_Ammo:
				{
					GlobalVars.ammoMissile = Mathf.Clamp(GlobalVars.ammoMissile + 250f, 0f, GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Missile]]);
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.MISSILE_AMMO], GlobalVars.ammoMissile, false);
					AudioManager.Play(Camera.main.audio, AudioManager.SFX.CARGO_PICKUP);
					break;
				}
				default:
				{
					break;
				}
			}
		}
		this.UpdateAmmoBar();
		// lastIconClicked must already be set by SelectButton, since a purchase can only start
		// from a selected item.
		this.SetInfoScreen(this.lastIconClicked.name, icon);
	}

	/// <summary>
	/// Applies the effect of buying an icon. Each upgrade case raises that item type's level by one
	/// whichever tier icon was passed in. Tier order is kept by SetInfoScreen, which offers an
	/// active Buy only when CheckBuyState returns 1.
	/// </summary>
	private void BuyItem(ShopIcon? shopIcon)
	{
		// Only upgrades are charged after the switch. Ammo is charged inside its own case, and
		// real-money items cost no scrap here.
		bool upgradeBought = false;
		if (shopIcon.HasValue)
		{
			switch (shopIcon.Value)
			{
				case ShopIcon.Hull_1:
				case ShopIcon.Hull_2:
				case ShopIcon.Hull_3:
				{
					GlobalVars.itemLevel[ItemType.Hull] = GlobalVars.itemLevel[ItemType.Hull] + 1;
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.HULL_LEVEL], GlobalVars.itemLevel[ItemType.Hull], false);
					// Rebuilds the current category so stars, prices and greyed icons show the new
					// level.
					this.RemoveButtonPlate("Category Tank");
					upgradeBought = true;
					break;
				}
				case ShopIcon.Turret_1:
				case ShopIcon.Turret_2:
				case ShopIcon.Turret_3:
				{
					GlobalVars.itemLevel[ItemType.Turret] = GlobalVars.itemLevel[ItemType.Turret] + 1;
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.TURRET_LEVEL], GlobalVars.itemLevel[ItemType.Turret], false);
					this.RemoveButtonPlate("Category Tank");
					upgradeBought = true;
					break;
				}
				case ShopIcon.Cannon_1:
				case ShopIcon.Cannon_2:
				case ShopIcon.Cannon_3:
				{
					GlobalVars.itemLevel[ItemType.Cannon] = GlobalVars.itemLevel[ItemType.Cannon] + 1;
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.CANNON_LEVEL], GlobalVars.itemLevel[ItemType.Cannon], false);
					// Cannon ammo equals its level, so a new cannon starts full: level 2 gives 2
					// shots.
					GlobalVars.ammoCannon = GlobalVars.itemLevel[ItemType.Cannon];
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.CANNON_AMMO], GlobalVars.ammoCannon, false);
					this.RemoveButtonPlate("Category Tank");
					upgradeBought = true;
					break;
				}
				case ShopIcon.Flak_1:
				case ShopIcon.Flak_2:
				case ShopIcon.Flak_3:
				{
					GlobalVars.itemLevel[ItemType.Flak] = GlobalVars.itemLevel[ItemType.Flak] + 1;
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.FLAK_LEVEL], GlobalVars.itemLevel[ItemType.Flak], false);
					// A weapon upgrade refills ammo to the cap for the new level.
					GlobalVars.ammoFlak = GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Flak]];
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.FLAK_AMMO], GlobalVars.ammoFlak, false);
					this.RemoveButtonPlate("Category Weapons");
					upgradeBought = true;
					break;
				}
				case ShopIcon.Heavy_1:
				case ShopIcon.Heavy_2:
				case ShopIcon.Heavy_3:
				{
					GlobalVars.itemLevel[ItemType.Heavy] = GlobalVars.itemLevel[ItemType.Heavy] + 1;
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.HEAVY_LEVEL], GlobalVars.itemLevel[ItemType.Heavy], false);
					GlobalVars.ammoHeavy = GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Heavy]];
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.HEAVY_AMMO], GlobalVars.ammoHeavy, false);
					this.RemoveButtonPlate("Category Weapons");
					upgradeBought = true;
					break;
				}
				case ShopIcon.Laser_1:
				case ShopIcon.Laser_2:
				case ShopIcon.Laser_3:
				{
					GlobalVars.itemLevel[ItemType.Laser] = GlobalVars.itemLevel[ItemType.Laser] + 1;
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.LASER_LEVEL], GlobalVars.itemLevel[ItemType.Laser], false);
					GlobalVars.ammoLaser = GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Laser]];
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.LASER_AMMO], GlobalVars.ammoLaser, false);
					this.RemoveButtonPlate("Category Weapons");
					upgradeBought = true;
					break;
				}
				case ShopIcon.Missile_1:
				case ShopIcon.Missile_2:
				case ShopIcon.Missile_3:
				{
					GlobalVars.itemLevel[ItemType.Missile] = GlobalVars.itemLevel[ItemType.Missile] + 1;
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.MISSILE_LEVEL], GlobalVars.itemLevel[ItemType.Missile], false);
					GlobalVars.ammoMissile = GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Missile]];
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.MISSILE_AMMO], GlobalVars.ammoMissile, false);
					this.RemoveButtonPlate("Category Weapons");
					upgradeBought = true;
					break;
				}
				case ShopIcon.Cannon_Ammo:
				case ShopIcon.Flak_Ammo:
				case ShopIcon.Heavy_Ammo:
				case ShopIcon.Laser_Ammo:
				case ShopIcon.Missile_Ammo:
				{
					GlobalVars.scrapMetal -= this.itemPrices[shopIcon];
					this.BuyAmmo(shopIcon);
					break;
				}
				case ShopIcon.Scrap_Double:
				{
					// Stops a second store request while one is pending. PurchaseFailed,
					// ConsumePurchaseFailed or activatePurchasedContent clears the flag.
					if (this.buyRealMoneyButtonClicked)
					{
						break;
					}
					this.buyRealMoneyButtonClicked = true;
					this.realMoneyItemSelected = 0;
					this.buyRealMoneyItem();
					break;
				}
				case ShopIcon.Scrap_1:
				{
					if (this.buyRealMoneyButtonClicked)
					{
						break;
					}
					this.buyRealMoneyButtonClicked = true;
					this.realMoneyItemSelected = 1;
					this.buyRealMoneyItem();
					break;
				}
				case ShopIcon.Scrap_2:
				{
					if (this.buyRealMoneyButtonClicked)
					{
						break;
					}
					this.buyRealMoneyButtonClicked = true;
					this.realMoneyItemSelected = 2;
					this.buyRealMoneyItem();
					break;
				}
				case ShopIcon.Scrap_3:
				{
					if (this.buyRealMoneyButtonClicked)
					{
						break;
					}
					this.buyRealMoneyButtonClicked = true;
					this.realMoneyItemSelected = 3;
					this.buyRealMoneyItem();
					break;
				}
				case ShopIcon.Scrap_4:
				{
					if (this.buyRealMoneyButtonClicked)
					{
						break;
					}
					this.buyRealMoneyButtonClicked = true;
					this.realMoneyItemSelected = 4;
					this.buyRealMoneyItem();
					break;
				}
				case ShopIcon.Scrap_5:
				{
					if (this.buyRealMoneyButtonClicked)
					{
						break;
					}
					this.buyRealMoneyButtonClicked = true;
					this.realMoneyItemSelected = 5;
					this.buyRealMoneyItem();
					break;
				}
			}
		}
		if (upgradeBought)
		{
			// Every upgrade enum has an itemPrices entry, so this lookup succeeds for all cases
			// that set upgradeBought.
			GlobalVars.scrapMetal -= this.itemPrices[shopIcon];
			this.playerVehicle.vehicleBuyEffect(shopIcon);
		}
		// The scrap total is saved on every path, including real-money ones where it has not
		// changed.
		PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.CURRENT_SCRAP], GlobalVars.scrapMetal, false);
		this.setScrap();
		this.UpdateAmmoBar();
	}

	/// <summary>
	/// Starts a store purchase for the product at realMoneyItemSelected. The result comes back
	/// through PurchaseSucceeded or PurchaseFailed.
	/// </summary>
	public void buyRealMoneyItem()
	{
		GoogleIAB.purchaseProduct(GlobalVars.productId[this.realMoneyItemSelected]);
	}

	/// <summary>
	/// Returns 1 if the item can be bought now, -1 if it is already owned or billing is unsupported
	/// for a real-money item, and 0 if it is locked. Upgrade tier n compares the level with n-1:
	/// for Hull_2, level 0 gives 0 because Hull_1 is needed first, level 1 gives 1, and level 2 or
	/// more gives -1. Null or unlisted icons stay 1.
	/// </summary>
	private int CheckBuyState(ShopIcon? icon)
	{
		int num = 1;
		if (icon.HasValue)
		{
			switch (icon.Value)
			{
				case ShopIcon.Hull_1:
				{
					if (GlobalVars.itemLevel[ItemType.Hull] > 0)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Hull] == 0)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Hull_2:
				{
					if (GlobalVars.itemLevel[ItemType.Hull] > 1)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Hull] == 1)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Hull_3:
				{
					if (GlobalVars.itemLevel[ItemType.Hull] > 2)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Hull] == 2)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Turret_1:
				{
					if (GlobalVars.itemLevel[ItemType.Turret] > 0)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Turret] == 0)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Turret_2:
				{
					if (GlobalVars.itemLevel[ItemType.Turret] > 1)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Turret] == 1)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Turret_3:
				{
					if (GlobalVars.itemLevel[ItemType.Turret] > 2)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Turret] == 2)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Cannon_1:
				{
					if (GlobalVars.itemLevel[ItemType.Cannon] > 0)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Cannon] == 0)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Cannon_2:
				{
					if (GlobalVars.itemLevel[ItemType.Cannon] > 1)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Cannon] == 1)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Cannon_3:
				{
					if (GlobalVars.itemLevel[ItemType.Cannon] > 2)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Cannon] == 2)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Flak_1:
				{
					if (GlobalVars.itemLevel[ItemType.Flak] > 0)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Flak] == 0)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Flak_2:
				{
					if (GlobalVars.itemLevel[ItemType.Flak] > 1)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Flak] == 1)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Flak_3:
				{
					if (GlobalVars.itemLevel[ItemType.Flak] > 2)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Flak] == 2)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Heavy_1:
				{
					if (GlobalVars.itemLevel[ItemType.Heavy] > 0)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Heavy] == 0)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Heavy_2:
				{
					if (GlobalVars.itemLevel[ItemType.Heavy] > 1)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Heavy] == 1)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Heavy_3:
				{
					if (GlobalVars.itemLevel[ItemType.Heavy] > 2)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Heavy] == 2)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Laser_1:
				{
					if (GlobalVars.itemLevel[ItemType.Laser] > 0)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Laser] == 0)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Laser_2:
				{
					if (GlobalVars.itemLevel[ItemType.Laser] > 1)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Laser] == 1)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Laser_3:
				{
					if (GlobalVars.itemLevel[ItemType.Laser] > 2)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Laser] == 2)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Missile_1:
				{
					if (GlobalVars.itemLevel[ItemType.Missile] > 0)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Missile] == 0)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Missile_2:
				{
					if (GlobalVars.itemLevel[ItemType.Missile] > 1)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Missile] == 1)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Missile_3:
				{
					if (GlobalVars.itemLevel[ItemType.Missile] > 2)
					{
						num = -1;
						break;
					}
					else if (GlobalVars.itemLevel[ItemType.Missile] == 2)
					{
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				// Ammo stays locked until the matching weapon is at least level 1.
				case ShopIcon.Cannon_Ammo:
				{
					if (GlobalVars.itemLevel[ItemType.Cannon] == 0)
					{
						num = 0;
					}
					break;
				}
				case ShopIcon.Flak_Ammo:
				{
					if (GlobalVars.itemLevel[ItemType.Flak] == 0)
					{
						num = 0;
					}
					break;
				}
				case ShopIcon.Heavy_Ammo:
				{
					if (GlobalVars.itemLevel[ItemType.Heavy] == 0)
					{
						num = 0;
					}
					break;
				}
				case ShopIcon.Laser_Ammo:
				{
					if (GlobalVars.itemLevel[ItemType.Laser] == 0)
					{
						num = 0;
					}
					break;
				}
				case ShopIcon.Missile_Ammo:
				{
					if (GlobalVars.itemLevel[ItemType.Missile] == 0)
					{
						num = 0;
					}
					break;
				}
				// The doubler reports 0 once owned, so it shows greyed. When not owned it reports
				// -1 without billing and 1 with billing.
				case ShopIcon.Scrap_Double:
				{
					if (!GlobalVars.scrapDoubler)
					{
						if (!this.googlePlayBillingSupported)
						{
							num = -1;
						}
						break;
					}
					else
					{
						num = 0;
						break;
					}
				}
				case ShopIcon.Scrap_1:
				case ShopIcon.Scrap_2:
				case ShopIcon.Scrap_3:
				case ShopIcon.Scrap_4:
				case ShopIcon.Scrap_5:
				{
					if (!this.googlePlayBillingSupported)
					{
						num = -1;
					}
					break;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// Rebuilds the ammo bars for owned weapons. Bars are placed left to right in the fixed order
	/// flak, heavy, laser, missile, with unowned weapons skipped so there are no gaps. The cannon
	/// has its own bar at a fixed position. Called on activation and on every category change.
	/// </summary>
	private void CreateAmmoBars()
	{
		foreach (GameObject ammoBar in this.ammoStatus)
		{
			UnityEngine.Object.Destroy(ammoBar);
		}
		this.ammoStatus.Clear();
		int barCounter = 0;
		if (GlobalVars.itemLevel[ItemType.Flak] > 0)
		{
			this.SetAmmoBar(ItemType.Flak, ref barCounter);
		}
		if (GlobalVars.itemLevel[ItemType.Heavy] > 0)
		{
			this.SetAmmoBar(ItemType.Heavy, ref barCounter);
		}
		if (GlobalVars.itemLevel[ItemType.Laser] > 0)
		{
			this.SetAmmoBar(ItemType.Laser, ref barCounter);
		}
		if (GlobalVars.itemLevel[ItemType.Missile] > 0)
		{
			this.SetAmmoBar(ItemType.Missile, ref barCounter);
		}
		if (GlobalVars.itemLevel[ItemType.Cannon] > 0)
		{
			this.SetAmmoBarCannon();
		}
		this.UpdateAmmoBar();
	}

	/// <summary>
	/// Adds one plate at the next slot, with the icon as a child, a collider for raycast clicks,
	/// and a price, star or grey-out. Plate x is 72 + 130 × slot, so slot 2 sits at 332. The slot
	/// counter advances at the end, so a CreateRedArrow call in between lands between two plates.
	/// </summary>
	private void CreateButton(ShopIcon? shopIconEnum, string prefabName)
	{
		Vector3 platePosition = new Vector3(72f + plateWidth * this.buyButtonCounter, this.buttonPlate.transform.position.y + 20f, -10f);
		GameObject plate = UnityEngine.Object.Instantiate(Resources.Load("Shop/Plate"), platePosition, Quaternion.identity) as GameObject;
		this.buttonX.Add(platePosition.x);
		plate.name = prefabName + " Plate";
		plate.transform.parent = this.buttonHolder.transform;
		this.button.Add(plate);
		this.numberOfButtons++;
		// The icon sits 19 units above the plate and 8 units nearer the camera.
		Vector3 iconPosition = new Vector3(plate.transform.position.x, plate.transform.position.y + 19f, plate.transform.position.z - 8f);
		GameObject icon = UnityEngine.Object.Instantiate(Resources.Load("Shop/Icon/" + prefabName), iconPosition, Quaternion.identity) as GameObject;
		icon.name = prefabName;
		// A 110 × 110 box lets Physics.Raycast in OnUpdate hit the icon and pass it to
		// SelectButton.
		icon.AddComponent<BoxCollider>();
		icon.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, -10f);
		icon.GetComponent<BoxCollider>().size = new Vector3(110f, 110f, 1f);
		icon.transform.parent = plate.transform;
		this.icons.Add(icon);
		// Items with no scrap price are real-money items and show their store price string.
		if (!this.itemPrices.ContainsKey(shopIconEnum))
		{
			this.CreateIconPrice(icon, -70f, shopIconEnum);
		}
		else
		{
			// An owned item shows a star instead of a price.
			if (this.CheckBuyState(shopIconEnum) == -1)
			{
				this.CreateStar(icon, -70f);
			}
			else
			{
				this.CreateIconPrice(icon, -70f, shopIconEnum);
			}
		}
		// A locked item is greyed by setting _Saturation to zero on every child renderer's
		// material.
		if (this.CheckBuyState(shopIconEnum) == 0)
		{
			Renderer[] renderers = icon.GetComponentsInChildren<Renderer>();
			for (int i = 0; i < renderers.Length; i++)
			{
				renderers[i].material.SetFloat("_Saturation", 0f);
			}
		}
		this.buyButtonCounter++;
	}

	/// <summary>
	/// Named "Categories" so SelectButton sends a click on it to RemoveButtonPlate("Categories").
	/// RemoveButtonPlate and the Start button destroy it, and OnUpdate treats its existence as the
	/// cue that Back is available.
	/// </summary>
	private void CreateCategoriesButton()
	{
		this.categoryButton = UnityEngine.Object.Instantiate(Resources.Load("Shop/Categories Button"), new Vector3(55f, GlobalVars.screenHeight - 35f, -25f), Quaternion.identity) as GameObject;
		this.categoryButton.name = "Categories";
	}

	/// <summary>
	/// Real-money items get their string from productPrice by product index. Every other item gets
	/// its scrap price from itemPrices.
	/// </summary>
	private void CreateIconPrice(GameObject icon, float yPos, ShopIcon? shopIconEnum)
	{
		GameObject priceObject = UnityEngine.Object.Instantiate(Resources.Load("Interface/Text Sprite"), new Vector3(icon.transform.position.x, icon.transform.position.y + yPos, icon.transform.position.z - 1f), Quaternion.identity) as GameObject;
		TextSprite priceText = priceObject.GetComponent<TextSprite>();
		priceText.transform.parent = icon.transform;
		if (shopIconEnum.HasValue)
		{
			switch (shopIconEnum.Value)
			{
				case ShopIcon.Scrap_1:
				{
					priceText.Text = this.GetPriceFromProduct(1);
					break;
				}
				case ShopIcon.Scrap_2:
				{
					priceText.Text = this.GetPriceFromProduct(2);
					break;
				}
				case ShopIcon.Scrap_3:
				{
					priceText.Text = this.GetPriceFromProduct(3);
					break;
				}
				case ShopIcon.Scrap_4:
				{
					priceText.Text = this.GetPriceFromProduct(4);
					break;
				}
				case ShopIcon.Scrap_5:
				{
					priceText.Text = this.GetPriceFromProduct(5);
					break;
				}
				case ShopIcon.Scrap_Double:
				{
					priceText.Text = this.GetPriceFromProduct(0);
					break;
				}
				default:
				{
					priceText.Text = this.itemPrices[shopIconEnum].ToString();
					break;
				}
			}
		}
		else
		{
			priceText.Text = this.itemPrices[shopIconEnum].ToString();
		}
		priceText.Scale = 0.7f;
		priceText.Center = true;
		priceText.initialize();
	}

	private void CreateIconTitle(GameObject icon, float yPos, ShopIcon? shopIconEnum, float fontScale)
	{
		GameObject titleObject = UnityEngine.Object.Instantiate(Resources.Load("Interface/Text Sprite"), new Vector3(icon.transform.position.x, icon.transform.position.y + yPos, icon.transform.position.z - 1f), Quaternion.identity) as GameObject;
		TextSprite titleText = titleObject.GetComponent<TextSprite>();
		titleText.transform.parent = icon.transform;
		titleText.Text = this.itemNames[shopIconEnum];
		titleText.Scale = fontScale;
		titleText.Center = true;
		titleText.initialize();
	}

	/// <summary>
	/// Places the four category icons 250 apart around the screen centre; at a screen width of 1024
	/// their x values are 137, 387, 637 and 887. Unlike CreateButton, it adds no plate, does not
	/// add to the button list, so these never scroll, and leaves numberOfButtons unchanged. Each
	/// icon is registered with Managers.Button under its name, which OnUpdate polls.
	/// </summary>
	private void CreateMainButton(ShopIcon? shopIconEnum, string prefabName)
	{
		Vector3 iconPosition = new Vector3(GlobalVars.screenWidth / 2f - 375f + 250 * this.buyButtonCounter, this.buttonPlate.transform.position.y + 15f, -10f);
		GameObject icon = UnityEngine.Object.Instantiate(Resources.Load("Shop/Icon/" + prefabName), iconPosition, Quaternion.identity) as GameObject;
		icon.name = prefabName;
		icon.AddComponent<BoxCollider>();
		icon.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, -10f);
		icon.GetComponent<BoxCollider>().size = new Vector3(110f, 110f, 1f);
		icon.transform.parent = this.buttonHolder.transform;
		this.icons.Add(icon);
		Managers.Button.RegisterButton(icon);
		if (this.itemNames.ContainsKey(shopIconEnum))
		{
			this.CreateIconTitle(icon, 80f, shopIconEnum, 0.8f);
		}
		this.buyButtonCounter++;
	}

	/// <summary>
	/// Places the arrow at 9 + 130 × slot, using the slot already advanced by the previous
	/// CreateButton. After slot 0 at x 72, the arrow lands at 139, before the next plate at 202. It
	/// scrolls with the row but is not counted in numberOfButtons.
	/// </summary>
	private void CreateRedArrow()
	{
		Vector3 arrowPosition = new Vector3(9f + plateWidth * this.buyButtonCounter, this.buttonPlate.transform.position.y + 39f, this.buttonPlate.transform.position.z - 3f);
		GameObject arrow = UnityEngine.Object.Instantiate(Resources.Load("Shop/Red Arrow"), arrowPosition, Quaternion.identity) as GameObject;
		this.buttonX.Add(arrowPosition.x);
		arrow.name = "Red Arrow";
		arrow.transform.parent = this.buttonHolder.transform;
		this.button.Add(arrow);
	}

	private void CreateStar(GameObject icon, float yPos)
	{
		GameObject star = UnityEngine.Object.Instantiate(Resources.Load("Shop/Star Full"), new Vector3(icon.transform.position.x, icon.transform.position.y + yPos, icon.transform.position.z - 1f), Quaternion.identity) as GameObject;
		star.transform.parent = icon.transform;
	}

	/// <summary>
	/// Only one title bar exists at a time: the previous one is destroyed first, and the new one is
	/// centred at the top of the screen with the item's display name.
	/// </summary>
	private void CreateTitleBar(GameObject icon, float yPos, ShopIcon? shopIconEnum, float fontScale)
	{
		UnityEngine.Object.Destroy(this.itemTitleBar);
		this.itemTitleBar = UnityEngine.Object.Instantiate(Resources.Load("Shop/Item Title Bar"), new Vector3(GlobalVars.screenWidth / 2f, GlobalVars.screenHeight - 40f, -21f), Quaternion.identity) as GameObject;
		GameObject titleObject = UnityEngine.Object.Instantiate(Resources.Load("Interface/Text Sprite"), new Vector3(this.itemTitleBar.transform.position.x, this.itemTitleBar.transform.position.y, this.itemTitleBar.transform.position.z - 1f), Quaternion.identity) as GameObject;
		TextSprite titleText = titleObject.GetComponent<TextSprite>();
		titleText.transform.parent = this.itemTitleBar.transform;
		titleText.Text = this.itemNames[shopIconEnum];
		titleText.Scale = fontScale;
		titleText.Center = true;
		titleText.initialize();
	}

	/// <summary>
	/// Removes the ammo bars when the tank leaves the garage.
	/// </summary>
	private void DestroyAmmoBars()
	{
		if (this.ammoBarCannon)
		{
			this.ammoBarCannon.DestroyObject();
		}
		foreach (GameObject ammoBar in this.ammoStatus)
		{
			UnityEngine.Object.Destroy(ammoBar);
		}
	}

	/// <summary>
	/// The first switch runs only while garage buttons are active. The second always runs, because
	/// the popup answers must still work after opening the popup has cleared garageButtonsActive.
	/// </summary>
	public void GarageButtonClicked(string name)
	{
		if (this.garageButtonsActive)
		{
			switch (name)
			{
				case "Start":
				{
					this.garageButtonsActive = false;
					this.playerVehicle.setShakeSpeed("starting");
					// Making the counter positive hands control to the drive-off block in
					// OnUpdate.
					this.startDelayCounter += Time.deltaTime;
					this.DestroyAmmoBars();
					UnityEngine.Object.Destroy(this.categoryButton);
					AudioManager.Play(Camera.main.audio, AudioManager.SFX.ENGINE);
					break;
				}
				case "Menu":
				{
					this.garageButtonsActive = false;
					Managers.Game.ChangeScene(Scene.menu, true);
					break;
				}
				case "Free Scrap":
				{
					this.garageButtonsActive = false;
					// The popup text shows the bonus last computed by UpdateFreeScrapButton.
					this._popupMessage.GetComponent<FreeScrapPopupWindow>().uiLabel.text = "WATCH A VIDEO AND GET " + this.freeScrapBonus.ToString() + " SCRAP!";
					// The popup is shown by moving it to the local origin and hidden by moving it
					// 1000 units up.
					this._popupMessagePanel.transform.localPosition = Vector3.zero;
					break;
				}
			}
		}
		switch (name)
		{
			case "Watch Vungle Ad":
			{
				this._popupMessagePanel.transform.localPosition = Vector3.up * 1000f;
				this.garageButtonsActive = true;
				// Garage buttons come back at once. Any reward arrives later through OnAdViewed.
				Vungle.displayIncentivizedAdvert(true, string.Empty);
				break;
			}
			case "Dont Watch Vungle Ad":
			{
				this._popupMessagePanel.transform.localPosition = Vector3.up * 1000f;
				this.garageButtonsActive = true;
				break;
			}
		}
	}

	/// <summary>
	/// Creates the dictionary on first use. Dictionary.Add throws on a duplicate name, and
	/// OnDeactivate sets the dictionary to null so the next session registers from scratch.
	/// </summary>
	public void AddButtonToDictionary(string name, GarageButton garageButton)
	{
		if (this._garageButtons == null)
		{
			this._garageButtons = new Dictionary<string, GarageButton>();
		}
		this._garageButtons.Add(name, garageButton);
	}

	/// <summary>
	/// id must be 0 to 5, matching the productPrice entries.
	/// </summary>
	private string GetPriceFromProduct(int id)
	{
		return this.productPrice[id];
	}

	/// <summary>
	/// Moves the gamepad selection and clamps it to the icon list. With 4 icons at index 3, a move
	/// of +1 stays at 3. The list must hold at least one icon.
	/// </summary>
	private void MoveSelectionIndex(int amount)
	{
		this._selectedButtonIndex = this._selectedButtonIndex + amount;
		this._selectedButtonIndex = Mathf.Clamp(this._selectedButtonIndex, 0, this.icons.Count - 1);
		this.SelectButton(this.icons[this._selectedButtonIndex]);
	}

	/// <summary>
	/// Adds scrap and saves it at once, then animates the added amount flying into the scrap
	/// counter. The displayed total changes only when ModifyScrapTweenCompleted runs.
	/// </summary>
	private void ModifyScrap(int scrap)
	{
		GlobalVars.scrapMetal += scrap;
		this._addedScrapLabel.text = scrap.ToString();
		// The label starts 100 units below at scale 200. It then moves and shrinks to scale 20 at
		// the counter over 0.5 s and fades over 0.15 s, with the delays set just above.
		this._addedScrapLabel.transform.localPosition = Vector3.down * 100f;
		this._addedScrapLabel.transform.localScale = new Vector3(200f, 200f, 1f);
		this._addedScrapAlphaTween.alpha = 1f;
		this._addedScrapPositionTween.delay = 1f;
		this._addedScrapScaleTween.delay = 1f;
		this._addedScrapAlphaTween.delay = 1.35f;
		TweenPosition.Begin(this._addedScrapLabel.gameObject, 0.5f, this._scrap.transform.localPosition);
		TweenScale.Begin(this._addedScrapLabel.gameObject, 0.5f, new Vector3(20f, 20f, 1f));
		TweenAlpha.Begin(this._addedScrapLabel.gameObject, 0.15f, 0f);
		this._addedScrapPositionTween.eventReceiver = base.gameObject;
		// The position tween calls this method by name when it finishes.
		this._addedScrapPositionTween.callWhenFinished = "ModifyScrapTweenCompleted";
		PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.CURRENT_SCRAP], GlobalVars.scrapMetal, false);
	}

	public void ModifyScrapTweenCompleted()
	{
		// Parks the label 2000 units up, out of view, until the next award.
		this._addedScrapLabel.transform.localPosition = Vector3.up * 2000f;
		this.setScrap();
	}

	/// <summary>
	/// Resets all per-visit state, finds scene objects, subscribes store and advert callbacks,
	/// starts billing, spawns the tank, and builds the category row and ammo bars.
	/// UpdateFreeScrapButton runs last and needs "Free Scrap" already registered.
	/// </summary>
	public void OnActivate()
	{
		this.garageSoundActive = 0;
		this.garageSoundTime = 0f;
		this.garageSoundTimeCounter = 0f;
		this.startDelayCounter = 0f;
		this.tankSpeed = 0f;
		this.buyButtonCounter = 0;
		this.buttonPlateMovement = 0;
		this.nextButtonPlate = null;
		this.mouseMovedX = 0f;
		this.clicked = false;
		this.scrollModeEnabled = false;
		this.numberOfButtons = 0;
		this.realMoneyItemSelected = 0;
		this.buyRealMoneyButtonClicked = false;
		this.garageButtonsActive = true;
		this.mousePos = Vector3.zero;
		this.mouseDelta = Vector3.zero;
		this.lastFrameMousePos = Vector3.zero;
		// The lists are created before ResetSelectionIcons, which clears icons.
		this.button = new List<GameObject>();
		this.buttonX = new List<float>();
		this.ammoStatus = new List<GameObject>();
		this.icons = new List<GameObject>();
		this.wheel1 = GameObject.Find("Wheel 1");
		this.wheel2 = GameObject.Find("Wheel 2");
		this.godray = GameObject.Find("Godray");
		this._popupMessagePanel = GameObject.Find(_anchorPath + "Popup Message Panel");
		this._popupMessage = GameObject.Find(_anchorPath + "Popup Message Panel/Extra Scrap");
		this._scrap = GameObject.Find(_anchorPath + "Scrap Panel/Scrap");
		this._scrapLabel = GameObject.Find(_anchorPath + "Scrap Panel/Scrap/Label").GetComponent<UILabel>();
		GameObject addedScrap = GameObject.Find(_anchorPath + "Scrap Panel/Added Scrap");
		this._addedScrapLabel = addedScrap.GetComponent<UILabel>();
		this._addedScrapPositionTween = addedScrap.GetComponent<TweenPosition>();
		this._addedScrapScaleTween = addedScrap.GetComponent<TweenScale>();
		this._addedScrapAlphaTween = addedScrap.GetComponent<TweenAlpha>();
		this._scrap.transform.localPosition = new Vector3(GlobalVars.screenWidth / 2f - 99f, this._scrap.transform.localPosition.y, 0f);
		// Each subscription has a matching removal in OnDeactivate. Delegates built from the same
		// method on the same instance compare equal, so -= removes them.
		Vungle.onAdViewedEvent += new Action<double, double>(this.OnAdViewed);
		GoogleIABManager.billingSupportedEvent += new Action(this.BillingSupported);
		GoogleIABManager.queryInventorySucceededEvent += new Action<List<GooglePurchase>, List<GoogleSkuInfo>>(this.QueryInventorySucceeded);
		GoogleIABManager.purchaseSucceededEvent += new Action<GooglePurchase>(this.PurchaseSucceeded);
		GoogleIABManager.purchaseFailedEvent += new Action<string>(this.PurchaseFailed);
		GoogleIABManager.consumePurchaseSucceededEvent += new Action<GooglePurchase>(this.ConsumePurchaseSucceeded);
		GoogleIABManager.consumePurchaseFailedEvent += new Action<string>(this.ConsumePurchaseFailed);
		// Cleared before init, so the scrap packs stay unavailable until billingSupportedEvent
		// fires.
		this.googlePlayBillingSupported = false;
		string str = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init(str);
		// Results arrive in QueryInventorySucceeded, which restores the doubler and consumes
		// outstanding packs.
		GoogleIAB.queryInventory(GlobalVars.productId);
		// The locally saved flag restores the doubler even before the store answers.
		if (PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.DOUBLER_BOUGHT]) == 1)
		{
			GlobalVars.scrapDoubler = true;
		}
		this.ResetSelectionIcons();
		this.leftInterface = GameObject.Find("Left Interface");
		this.leftInterface.transform.position = new Vector3(124f, this.leftInterface.transform.position.y, this.leftInterface.transform.position.z);
		this.garageSoundTime = 8f;
		GameObject topBar = UnityEngine.Object.Instantiate(Resources.Load("Interface/Top Bar"), new Vector3(GlobalVars.screenWidth / 2f, GlobalVars.screenHeight, -20f), Quaternion.identity) as GameObject;
		topBar.name = "Top Bar";
		// Sets the tank slightly left of centre: at a screen width of 1024 its x is 486.4.
		float vehicleX = GlobalVars.screenWidth / 2f * 0.95f;
		GameObject vehicle = UnityEngine.Object.Instantiate(Resources.Load("Player/Player Vehicle"), new Vector3(vehicleX, 20f, 0f), Quaternion.identity) as GameObject;
		vehicle.name = "Player Vehicle";
		// Combat is disabled here, since in the garage the vehicle only shows upgrades.
		vehicle.GetComponent<PlayerCombat>().enabled = false;
		this.playerVehicle = vehicle.GetComponent<PlayerGarage>();
		this.playerVehicle.initialize();
		this.playerVehicle.transform.localScale = new Vector3(10f, 10f, 1f);
		GlobalVars.scrapMetal = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.CURRENT_SCRAP]);
		this.setScrap();
		// The selection borders start off screen at x 5000, and SelectButton moves them onto
		// targets.
		this.selectionBorder = UnityEngine.Object.Instantiate(Resources.Load("Shop/Selection Border"), new Vector3(5000f, 0f, 0f), Quaternion.identity) as GameObject;
		this.selectionBorderButton = UnityEngine.Object.Instantiate(Resources.Load("Shop/Selection Border Button"), new Vector3(5000f, 0f, 0f), Quaternion.identity) as GameObject;
		this.selectionBorderMap = UnityEngine.Object.Instantiate(Resources.Load("Shop/Selection Border Map"), new Vector3(5000f, 0f, 0f), Quaternion.identity) as GameObject;
		this.playerVehicle.setShakeSpeed("passive");
		this.godray.GetComponent<Animation>().Play();
		this.SetBuyButtons("Categories");
		this.CreateAmmoBars();
		this.UpdateFreeScrapButton();
	}

	public void OnDeactivate()
	{
		this._garageButtons = null;
		Vungle.onAdViewedEvent -= new Action<double, double>(this.OnAdViewed);
		GoogleIABManager.billingSupportedEvent -= new Action(this.BillingSupported);
		GoogleIABManager.queryInventorySucceededEvent -= new Action<List<GooglePurchase>, List<GoogleSkuInfo>>(this.QueryInventorySucceeded);
		GoogleIABManager.purchaseSucceededEvent -= new Action<GooglePurchase>(this.PurchaseSucceeded);
		GoogleIABManager.purchaseFailedEvent -= new Action<string>(this.PurchaseFailed);
		GoogleIABManager.consumePurchaseSucceededEvent -= new Action<GooglePurchase>(this.ConsumePurchaseSucceeded);
		GoogleIABManager.consumePurchaseFailedEvent -= new Action<string>(this.ConsumePurchaseFailed);
	}

	/// <summary>
	/// Per frame, handles Escape, click or drag on the row, garage music, wheel spin, the drive-off
	/// sequence, keyboard and gamepad navigation, button presses and the plate animation.
	/// </summary>
	public void OnUpdate()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			this.GarageButtonClicked("Menu");
		}
		// The release edge is computed from last frame's mouseDown before mouseDown is
		// overwritten.
		bool mouseReleased = this.mouseDown && !(Input.GetAxis("Fire1") > 0f);
		this.mouseDown = Input.GetAxis("Fire1") > 0f;
		if (Camera.main != null && this.mouseDown)
		{
			this.mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if (!this.clicked)
			{
				this.lastFrameMousePos = this.mousePos;
				this.clicked = true;
			}
			this.mouseDelta = this.mousePos - this.lastFrameMousePos;
			this.mouseMovedX += this.mouseDelta.x;
			// Row width covers all plates plus margin. For example, 9 plates give 9 × 130 + 14 =
			// 1184.
			float rowWidth = this.numberOfButtons * plateWidth + 14f;
			// Dragging scrolls only inside the row's band, y 470 to 700 in world space, and only
			// when the row is wider than the screen.
			if (rowWidth > GlobalVars.screenWidth && this.mousePos.y > 470f && this.mousePos.y < 700f)
			{
				if (this.mouseMovedX < -startScrollingAfter || this.mouseMovedX > startScrollingAfter)
				{
					this.scrollModeEnabled = true;
				}
				if (this.scrollModeEnabled)
				{
					// Wrap mode applies when the row is wider than the screen by more than a slot.
					// Anything that passes x −65 jumps right by the full row length,
					// numberOfButtons × 130 (1170 for 9 plates), and the reverse on the right, so
					// the row loops endlessly.
					if (rowWidth > GlobalVars.screenWidth + plateWidth)
					{
						foreach (GameObject rowObject in this.button)
						{
							rowObject.transform.Translate(this.mouseDelta.x, 0f, 0f);
							if (rowObject.transform.position.x < -65f)
							{
								rowObject.transform.Translate(plateWidth * this.numberOfButtons, 0f, 0f);
							}
							else if (rowObject.transform.position.x > GlobalVars.screenWidth + 65f)
							{
								rowObject.transform.Translate(-(plateWidth * this.numberOfButtons), 0f, 0f);
							}
						}
					}
					else if (rowWidth > GlobalVars.screenWidth)
					{
						foreach (GameObject rowObject in this.button)
						{
							rowObject.transform.Translate(this.mouseDelta.x, 0f, 0f);
						}
						// If the first item has moved right of its starting x, the whole row snaps
						// back to its starting positions.
						if (this.button[0].transform.position.x > this.buttonX[0])
						{
							for (int i = 0; i < this.button.Count; i++)
							{
								this.button[i].transform.position = new Vector3(this.buttonX[i], this.button[i].transform.position.y, this.button[i].transform.position.z);
							}
						}
						else if (this.button[this.button.Count - 1].transform.position.x < GlobalVars.screenWidth - 65f - 7f)
						{
							// If the last item falls left of screenWidth − 72, every item is
							// placed at its start x plus the offset that puts the last one exactly
							// there, so spacing is kept.
							float snapOffset = GlobalVars.screenWidth - 65f - 7f - this.buttonX[this.button.Count - 1];
							for (int j = 0; j < this.button.Count; j++)
							{
								this.button[j].transform.position = new Vector3(this.buttonX[j] + snapOffset, this.button[j].transform.position.y, this.button[j].transform.position.z);
							}
						}
					}
				}
			}
			// Updated on every held frame, so mouseDelta is per-frame movement and not total
			// movement.
			this.lastFrameMousePos = this.mousePos;
		}
		else if (Camera.main != null && mouseReleased)
		{
			// A release counts as a click only if the press never switched into scroll mode.
			if (!this.scrollModeEnabled && this.garageButtonsActive)
			{
				RaycastHit raycastHit;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(ray, out raycastHit))
				{
					this.SelectButton(raycastHit.collider.gameObject);
				}
			}
			this.mouseMovedX = 0f;
			this.scrollModeEnabled = false;
			this.clicked = false;
		}
		else
		{
			// With no press and no release, the drag state is reset.
			this.clicked = false;
			this.scrollModeEnabled = false;
			this.mouseMovedX = 0f;
		}
		if (AudioManager.musicEnabled)
		{
			// The counter is zero only at the start of each 8-second period, so one clip plays per
			// period, cycling through clips 1, 2 and 3.
			if (this.garageSoundTimeCounter == 0f)
			{
				switch (this.garageSoundActive)
				{
					case 0:
					{
						Camera.main.audio.PlayOneShot(AudioManager.GetClip(AudioManager.SFX.GARAGE_MUSIC_1));
						this.garageSoundActive = this.garageSoundActive + 1;
						break;
					}
					case 1:
					{
						Camera.main.audio.PlayOneShot(AudioManager.GetClip(AudioManager.SFX.GARAGE_MUSIC_2));
						this.garageSoundActive = this.garageSoundActive + 1;
						break;
					}
					case 2:
					{
						Camera.main.audio.PlayOneShot(AudioManager.GetClip(AudioManager.SFX.GARAGE_MUSIC_3));
						this.garageSoundActive = 0;
						break;
					}
				}
			}
			this.garageSoundTimeCounter += Time.deltaTime;
			if (this.garageSoundTimeCounter > this.garageSoundTime)
			{
				this.garageSoundTimeCounter = 0f;
			}
		}
		// The wheels turn at 50 and −25 degrees per second.
		this.wheel1.transform.Rotate(0f, 0f, 50f * Time.deltaTime);
		this.wheel2.transform.Rotate(0f, 0f, -25f * Time.deltaTime);
		// Drive-off: the plate rises, the left interface slides left, the info screen drops and
		// the tank accelerates. After 1 s the shake switches to active, and after 3 s the scene
		// changes to level select; by then tankSpeed is about 540.
		if (this.startDelayCounter > 0f)
		{
			this.buttonPlate.transform.Translate(0f, 500f * Time.deltaTime, 0f);
			this.leftInterface.transform.Translate(-600f * Time.deltaTime, 0f, 0f);
			if (this.infoScreen)
			{
				this.infoScreen.transform.Translate(0f, -600f * Time.deltaTime, 0f);
			}
			this.startDelayCounter += Time.deltaTime;
			this.tankSpeed += 180f * Time.deltaTime;
			this.playerVehicle.trackAnimationOn(this.tankSpeed);
			this.playerVehicle.transform.Translate(this.tankSpeed * Time.deltaTime, 0f, 0f);
			if (this.startDelayCounter > 1f)
			{
				this.playerVehicle.setShakeSpeed("active");
			}
			if (this.startDelayCounter > 3f)
			{
				this.playerVehicle.RestoreAllMaterials();
				Managers.Game.ChangeScene(Scene.selectLevel, true);
			}
		}
		// The first arrow key or stick push enters gamepad mode and selects index 3 without
		// moving. Stick values within ±0.1 are ignored.
		if (!this.gamepadButtonPressed && (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.LeftArrow) || GDevice.GetAxis(2) > 0.1f || GDevice.GetAxis(2) < -0.1f))
		{
			this._selectedButtonIndex = 3;
			this.gamepadButtonPressed = true;
			this.MoveSelectionIndex(0);
		}
		else if (this.gamepadButtonPressed && (Input.GetKeyDown(KeyCode.RightArrow) || Managers.Controller.gamepadAxisXDownRight))
		{
			this.MoveSelectionIndex(1);
		}
		else if (this.gamepadButtonPressed && (Input.GetKeyDown(KeyCode.LeftArrow) || Managers.Controller.gamepadAxisXDownLeft))
		{
			this.MoveSelectionIndex(-1);
		}
		else if (this.categoryButton != null && (Input.GetKeyDown(KeyCode.Backspace) || Managers.Controller.gamepadButtonBDown))
		{
			this.RemoveButtonPlate("Categories");
		}
		else if (this.gamepadButtonPressed && (Input.GetKeyDown(KeyCode.Return) || Managers.Controller.gamepadButtonADown))
		{
			if (this.selectedIcon == ShopIcon.Category_Tank)
			{
				Managers.Button.SetDown("Category Tank");
			}
			else if (this.selectedIcon == ShopIcon.Category_Weapons)
			{
				Managers.Button.SetDown("Category Weapons");
			}
			else if (this.selectedIcon == ShopIcon.Category_Consumables)
			{
				Managers.Button.SetDown("Category Consumables");
			}
			else if (this.selectedIcon == ShopIcon.Category_Scrap)
			{
				Managers.Button.SetDown("Category Scrap");
			}
			else
			{
				Managers.Button.SetDown("Buy");
			}
		}
		// Buy exists as a registered button only when SetInfoScreen created an active one.
		if (Managers.Button.Down("Buy"))
		{
			this.BuyItem(this.selectedIcon);
		}
		if (Managers.Button.Down("Category Tank"))
		{
			this.RemoveButtonPlate("Category Tank");
		}
		if (Managers.Button.Down("Category Weapons"))
		{
			this.RemoveButtonPlate("Category Weapons");
		}
		if (Managers.Button.Down("Category Consumables"))
		{
			this.RemoveButtonPlate("Category Consumables");
		}
		if (Managers.Button.Down("Category Scrap"))
		{
			this.RemoveButtonPlate("Category Scrap");
		}
		// Runs last so a plate swap started this frame begins moving at once.
		this.UpdateButtonPlate();
	}

	/// <summary>
	/// Starts a row swap. The selection border is detached and moved 10000 units right, so it
	/// survives the plate's destruction and leaves view. The slot counter resets for the next row.
	/// The title bar, info screen and categories button of the old row are removed, and the ammo
	/// bars are rebuilt to reflect any purchase.
	/// </summary>
	private void RemoveButtonPlate(string newMenu)
	{
		this.selectionBorder.transform.parent = null;
		this.selectionBorder.transform.Translate(10000f, 0f, 0f);
		this.nextButtonPlate = newMenu;
		this.buyButtonCounter = 0;
		this.buttonPlateMovement = 1;
		UnityEngine.Object.Destroy(this.itemTitleBar);
		UnityEngine.Object.Destroy(this.infoScreen);
		UnityEngine.Object.Destroy(this.categoryButton);
		this.CreateAmmoBars();
	}

	/// <summary>
	/// Index 3 is the default gamepad selection. SetBuyButtons may use it at once, which works
	/// because every row has at least four icons: 4, 9, 12, 5 or 6.
	/// </summary>
	private void ResetSelectionIcons()
	{
		this.icons.Clear();
		this._selectedButtonIndex = 3;
	}

	/// <summary>
	/// Chooses by the clicked object's name, so the prefab names must match these cases.
	/// </summary>
	private void SelectButton(GameObject targetObject)
	{
		ShopIcon? icon;
		switch (targetObject.name)
		{
			case "Categories":
			{
				this.RemoveButtonPlate(targetObject.name);
				break;
			}
			case "Category Tank":
			case "Category Weapons":
			case "Category Consumables":
			case "Category Scrap":
			{
				// For a category, the border is positioned only in gamepad mode, but it is
				// parented to the target in both cases.
				if (this.gamepadButtonPressed)
				{
					this.selectionBorderButton.transform.position = new Vector3(5000f, 0f, 0f);
					this.selectionBorderMap.transform.position = new Vector3(5000f, 0f, 0f);
					this.selectionBorder.transform.position = new Vector3(targetObject.transform.position.x - 1f, targetObject.transform.position.y - 1.5f, targetObject.transform.position.z + 1f);
				}
				this.selectionBorder.transform.parent = targetObject.transform;
				// The ShopIconObject component on each icon prefab supplies its enum.
				icon = targetObject.GetComponent<ShopIconObject>().iconType;
				this.selectedIcon = icon;
				this.lastIconClicked = targetObject;
				break;
			}
			case "Hull 1":
			case "Hull 2":
			case "Hull 3":
			case "Turret 1":
			case "Turret 2":
			case "Turret 3":
			case "Cannon 1":
			case "Cannon 2":
			case "Cannon 3":
			case "Flak 1":
			case "Flak 2":
			case "Flak 3":
			case "Heavy 1":
			case "Heavy 2":
			case "Heavy 3":
			case "Laser 1":
			case "Laser 2":
			case "Laser 3":
			case "Missile 1":
			case "Missile 2":
			case "Missile 3":
			case "Ammo Cannon":
			case "Ammo Flak":
			case "Ammo Heavy":
			case "Ammo Laser":
			case "Ammo Missile":
			case "Scrap Double":
			case "Scrap 1":
			case "Scrap 2":
			case "Scrap 3":
			case "Scrap 4":
			case "Scrap 5":
			{
				this.selectionBorderButton.transform.position = new Vector3(5000f, 0f, 0f);
				this.selectionBorderMap.transform.position = new Vector3(5000f, 0f, 0f);
				// Item borders sit 4 units behind the icon, while category borders sit only 1 unit
				// behind.
				this.selectionBorder.transform.position = new Vector3(targetObject.transform.position.x - 1f, targetObject.transform.position.y - 1.5f, targetObject.transform.position.z + 4f);
				this.selectionBorder.transform.parent = targetObject.transform;
				icon = targetObject.GetComponent<ShopIconObject>().iconType;
				if (this.itemNames.ContainsKey(icon))
				{
					this.CreateTitleBar(targetObject, 0f, icon, 0.9f);
				}
				// The info screen decides whether an active Buy button appears for this item.
				this.SetInfoScreen(targetObject.name, icon);
				// The tank preview shows the selected weapon.
				this.playerVehicle.activateWeapon(icon);
				this.playerVehicle.updateVehicle();
				this.selectedIcon = icon;
				this.lastIconClicked = targetObject;
				break;
			}
			default:
			{
				break;
			}
		}
	}

	/// <summary>
	/// Unity calls this when focus changes, for example after returning from an advert. It
	/// refreshes the button only while the shop state is current.
	/// </summary>
	private void OnApplicationFocus(bool focusStatus)
	{
		if (Managers.Game.State != null && Managers.Game.State.GetType() == typeof(ShopState))
		{
			this.UpdateFreeScrapButton();
		}
	}

	/// <summary>
	/// Maps a product id to its reward: index 0 saves the doubler flag and rebuilds the scrap row,
	/// and indexes 1 to 5 add 2,500, 5,500, 12,000, 30,000 and 100,000 scrap. An unknown id grants
	/// nothing but still clears the pending flag.
	/// </summary>
	public void activatePurchasedContent(string id)
	{
		if (GlobalVars.productId[0] != id)
		{
			if (GlobalVars.productId[1] != id)
			{
				if (GlobalVars.productId[2] != id)
				{
					if (GlobalVars.productId[3] != id)
					{
						if (GlobalVars.productId[4] != id)
						{
							if (GlobalVars.productId[5] == id)
							{
								AudioManager.Play(Camera.main.audio, AudioManager.SFX.CARGO_PICKUP);
								this.ModifyScrap(100000);
							}
						}
						else
						{
							AudioManager.Play(Camera.main.audio, AudioManager.SFX.CARGO_PICKUP);
							this.ModifyScrap(30000);
						}
					}
					else
					{
						AudioManager.Play(Camera.main.audio, AudioManager.SFX.CARGO_PICKUP);
						this.ModifyScrap(12000);
					}
				}
				else
				{
					AudioManager.Play(Camera.main.audio, AudioManager.SFX.CARGO_PICKUP);
					this.ModifyScrap(5500);
				}
			}
			else
			{
				AudioManager.Play(Camera.main.audio, AudioManager.SFX.CARGO_PICKUP);
				this.ModifyScrap(2500);
			}
		}
		else
		{
			PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.DOUBLER_BOUGHT], 1, false);
			GlobalVars.scrapDoubler = true;
			AudioManager.Play(Camera.main.audio, AudioManager.SFX.CARGO_PICKUP);
			this.RemoveButtonPlate("Category Scrap");
		}
		this.buyRealMoneyButtonClicked = false;
	}

	/// <summary>
	/// Clearing the flag lets the player retry. No scrap is granted.
	/// </summary>
	public void ConsumePurchaseFailed(string error)
	{
		this.buyRealMoneyButtonClicked = false;
	}

	/// <summary>
	/// Scrap packs are credited only after the store confirms consumption.
	/// </summary>
	public void ConsumePurchaseSucceeded(GooglePurchase purchase)
	{
		this.activatePurchasedContent(purchase.productId);
	}

	/// <summary>
	/// Only a complete view is rewarded. The timestamp is saved in the same format
	/// UpdateFreeScrapButton parses.
	/// </summary>
	private void OnAdViewed(double timeWatched, double totalDuration)
	{
		if (timeWatched == totalDuration)
		{
			this.ModifyScrap(this.freeScrapBonus);
			P31Prefs.setString(PlayerPrefsManager.prefsNames[PrefsName.LAST_VUNGLE_DATETIME], DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss"));
			this.UpdateFreeScrapButton();
		}
	}

	public void PurchaseFailed(string error)
	{
		this.buyRealMoneyButtonClicked = false;
	}

	/// <summary>
	/// The doubler is not consumed and is activated at once. Scrap packs are consumed first and
	/// credited in ConsumePurchaseSucceeded.
	/// </summary>
	public void PurchaseSucceeded(GooglePurchase purchase)
	{
		if (purchase.productId != GlobalVars.productId[0])
		{
			GoogleIAB.consumeProduct(purchase.productId);
		}
		else
		{
			this.activatePurchasedContent(purchase.productId);
		}
	}

	/// <summary>
	/// Handles purchases the store reports at start-up. An owned doubler is re-granted if the local
	/// flag is not set, and any scrap packs still held are consumed, which credits them through
	/// ConsumePurchaseSucceeded.
	/// </summary>
	public void QueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		foreach (GooglePurchase purchase in purchases)
		{
			if (purchase.productId == GlobalVars.productId[0] && PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.DOUBLER_BOUGHT]) == 0)
			{
				this.activatePurchasedContent(purchase.productId);
			}
			else if (purchase.productId != GlobalVars.productId[0])
			{
				GoogleIAB.consumeProduct(purchase.productId);
			}
		}
	}

	private void setScrap()
	{
		this._scrapLabel.text = GlobalVars.scrapMetal.ToString();
	}

	/// <summary>
	/// Places bar number barCounter at x = 380 + 190 × barCounter (380, 570, 760, 950) and advances
	/// the caller's counter by reference.
	/// </summary>
	private void SetAmmoBar(ItemType itemType, ref int barCounter)
	{
		GameObject ammoBar = UnityEngine.Object.Instantiate(Resources.Load("Shop/Ammo Bar"), new Vector3(380 + barCounter * 190, GlobalVars.screenHeight - 350f, -1f), Quaternion.identity) as GameObject;
		ammoBar.GetComponent<AmmoBar>().SetIcon(itemType);
		this.ammoStatus.Add(ammoBar);
		barCounter = barCounter + 1;
	}

	/// <summary>
	/// Replaces any existing cannon bar, so repeated rebuilds leave only one.
	/// </summary>
	private void SetAmmoBarCannon()
	{
		if (this.ammoBarCannon)
		{
			this.ammoBarCannon.DestroyObject();
		}
		GameObject cannonBar = UnityEngine.Object.Instantiate(Resources.Load("Shop/Ammo Bar Cannon"), new Vector3(500f, GlobalVars.screenHeight - 450f, -1f), Quaternion.identity) as GameObject;
		this.ammoBarCannon = cannonBar.GetComponent<AmmoBarCannon>();
		this.ammoBarCannon.UpdateFunction();
	}

	/// <summary>
	/// Creates the plate above the screen at screenHeight + 51, the same spot where raising ends,
	/// then fills it for the given menu and starts lowering it. The holder sits at x 0, so children
	/// keep the screen x values the create methods computed. Unknown menu names give an empty
	/// plate.
	/// </summary>
	private void SetBuyButtons(string buttonMenu)
	{
		this.buttonPlate = UnityEngine.Object.Instantiate(Resources.Load("Shop/Big Plate Horizontal"), new Vector3(GlobalVars.screenWidth / 2f, GlobalVars.screenHeight + 51f, -1f), Quaternion.identity) as GameObject;
		this.buttonPlate.name = "Button Plate";
		this.buttonHolder = new GameObject();
		this.buttonHolder.transform.position = new Vector3(0f, this.buttonPlate.transform.position.y, this.buttonPlate.transform.position.z);
		this.buttonHolder.name = "Button Holder";
		this.buttonHolder.transform.parent = this.buttonPlate.transform;
		switch (buttonMenu)
		{
			case "Categories":
			{
				this.CreateMainButton(ShopIcon.Category_Tank, "Category Tank");
				this.CreateMainButton(ShopIcon.Category_Weapons, "Category Weapons");
				this.CreateMainButton(ShopIcon.Category_Consumables, "Category Consumables");
				this.CreateMainButton(ShopIcon.Category_Scrap, "Category Scrap");
				break;
			}
			case "Category Tank":
			{
				this.CreateButton(ShopIcon.Hull_1, "Hull 1");
				this.CreateRedArrow();
				this.CreateButton(ShopIcon.Hull_2, "Hull 2");
				this.CreateRedArrow();
				this.CreateButton(ShopIcon.Hull_3, "Hull 3");
				this.CreateButton(ShopIcon.Turret_1, "Turret 1");
				this.CreateRedArrow();
				this.CreateButton(ShopIcon.Turret_2, "Turret 2");
				this.CreateRedArrow();
				this.CreateButton(ShopIcon.Turret_3, "Turret 3");
				this.CreateButton(ShopIcon.Cannon_1, "Cannon 1");
				this.CreateRedArrow();
				this.CreateButton(ShopIcon.Cannon_2, "Cannon 2");
				this.CreateRedArrow();
				this.CreateButton(ShopIcon.Cannon_3, "Cannon 3");
				this.CreateCategoriesButton();
				break;
			}
			case "Category Weapons":
			{
				this.CreateButton(ShopIcon.Flak_1, "Flak 1");
				this.CreateRedArrow();
				this.CreateButton(ShopIcon.Flak_2, "Flak 2");
				this.CreateRedArrow();
				this.CreateButton(ShopIcon.Flak_3, "Flak 3");
				this.CreateButton(ShopIcon.Heavy_1, "Heavy 1");
				this.CreateRedArrow();
				this.CreateButton(ShopIcon.Heavy_2, "Heavy 2");
				this.CreateRedArrow();
				this.CreateButton(ShopIcon.Heavy_3, "Heavy 3");
				this.CreateButton(ShopIcon.Laser_1, "Laser 1");
				this.CreateRedArrow();
				this.CreateButton(ShopIcon.Laser_2, "Laser 2");
				this.CreateRedArrow();
				this.CreateButton(ShopIcon.Laser_3, "Laser 3");
				this.CreateButton(ShopIcon.Missile_1, "Missile 1");
				this.CreateRedArrow();
				this.CreateButton(ShopIcon.Missile_2, "Missile 2");
				this.CreateRedArrow();
				this.CreateButton(ShopIcon.Missile_3, "Missile 3");
				this.CreateCategoriesButton();
				break;
			}
			case "Category Consumables":
			{
				this.CreateButton(ShopIcon.Cannon_Ammo, "Ammo Cannon");
				this.CreateButton(ShopIcon.Flak_Ammo, "Ammo Flak");
				this.CreateButton(ShopIcon.Heavy_Ammo, "Ammo Heavy");
				this.CreateButton(ShopIcon.Laser_Ammo, "Ammo Laser");
				this.CreateButton(ShopIcon.Missile_Ammo, "Ammo Missile");
				this.CreateCategoriesButton();
				break;
			}
			case "Category Scrap":
			{
				this.CreateButton(ShopIcon.Scrap_Double, "Scrap Double");
				this.CreateButton(ShopIcon.Scrap_1, "Scrap 1");
				this.CreateButton(ShopIcon.Scrap_2, "Scrap 2");
				this.CreateButton(ShopIcon.Scrap_3, "Scrap 3");
				this.CreateButton(ShopIcon.Scrap_4, "Scrap 4");
				this.CreateButton(ShopIcon.Scrap_5, "Scrap 5");
				this.CreateCategoriesButton();
				break;
			}
		}
		this.buttonPlateMovement = -1;
		// In gamepad mode, the new row opens with icons[_selectedButtonIndex] selected.
		if (this.gamepadButtonPressed)
		{
			this.SelectButton(this.icons[this._selectedButtonIndex]);
		}
	}

	/// <summary>
	/// Rebuilds the info panel for an item. num ends as 1 for an active Buy button, 0 for an
	/// inactive one, or −1 for no button, used for items already owned. The description lines come
	/// from itemInfo by object name.
	/// </summary>
	private void SetInfoScreen(string iconName, ShopIcon? icon)
	{
		UnityEngine.Object.Destroy(this.infoScreen);
		this.infoScreen = new GameObject();
		this.infoScreen.name = "Infoscreen";
		int num = 0;
		if (icon.HasValue)
		{
			switch (icon.Value)
			{
				case ShopIcon.Cannon_Ammo:
				{
					// Ammo is offered only if it is below the cap and the weapon is owned, and
					// then only if affordable with state 1; otherwise num becomes 0.
					if (GlobalVars.ammoCannon < (float)GlobalVars.itemLevel[ItemType.Cannon] && GlobalVars.itemLevel[ItemType.Cannon] > 0)
					{
						num = 1;
					}
					if ((this.itemPrices[icon] > GlobalVars.scrapMetal || this.CheckBuyState(icon) != 1 ? true : num != 1))
					{
						num = 0;
					}
					else
					{
						num = 1;
					}
					break;
				}
				case ShopIcon.Flak_Ammo:
				{
					if (GlobalVars.ammoFlak < GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Flak]] && GlobalVars.itemLevel[ItemType.Flak] > 0)
					{
						num = 1;
					}
					if ((this.itemPrices[icon] > GlobalVars.scrapMetal || this.CheckBuyState(icon) != 1 ? true : num != 1))
					{
						num = 0;
					}
					else
					{
						num = 1;
					}
					break;
				}
				case ShopIcon.Heavy_Ammo:
				{
					if (GlobalVars.ammoHeavy < GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Heavy]] && GlobalVars.itemLevel[ItemType.Heavy] > 0)
					{
						num = 1;
					}
					if ((this.itemPrices[icon] > GlobalVars.scrapMetal || this.CheckBuyState(icon) != 1 ? true : num != 1))
					{
						num = 0;
					}
					else
					{
						num = 1;
					}
					break;
				}
				case ShopIcon.Laser_Ammo:
				{
					if (GlobalVars.ammoLaser < GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Laser]] && GlobalVars.itemLevel[ItemType.Laser] > 0)
					{
						num = 1;
					}
					if ((this.itemPrices[icon] > GlobalVars.scrapMetal || this.CheckBuyState(icon) != 1 ? true : num != 1))
					{
						num = 0;
					}
					else
					{
						num = 1;
					}
					break;
				}
				case ShopIcon.Missile_Ammo:
				{
					if (GlobalVars.ammoMissile < GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Missile]] && GlobalVars.itemLevel[ItemType.Missile] > 0)
					{
						num = 1;
					}
					if ((this.itemPrices[icon] > GlobalVars.scrapMetal || this.CheckBuyState(icon) != 1 ? true : num != 1))
					{
						num = 0;
					}
					else
					{
						num = 1;
					}
					break;
				}
				case ShopIcon.Scrap_Double:
				case ShopIcon.Scrap_1:
				case ShopIcon.Scrap_2:
				case ShopIcon.Scrap_3:
				case ShopIcon.Scrap_4:
				case ShopIcon.Scrap_5:
				{
					// Real-money items ignore scrap and depend only on CheckBuyState.
					if (this.CheckBuyState(icon) == 1)
					{
						num = 1;
					}
					break;
				}
				default:
				{
					// Upgrades get an active Buy when affordable with state 1, no button when
					// owned, and an inactive one when locked or too expensive.
					if ((this.itemPrices[icon] > GlobalVars.scrapMetal ? false : this.CheckBuyState(icon) == 1))
					{
						num = 1;
					}
					else if (this.CheckBuyState(icon) == -1)
					{
						num = -1;
					}
					break;
				}
			}
		}
		else if ((this.itemPrices[icon] > GlobalVars.scrapMetal ? false : this.CheckBuyState(icon) == 1))
		{
			num = 1;
		}
		else if (this.CheckBuyState(icon) == -1)
		{
			num = -1;
		}
		if (num == 1)
		{
			Debug.Log("RECREATE BUTTON");
			this.buyItemButton = UnityEngine.Object.Instantiate(Resources.Load("Shop/Buy"), new Vector3(GlobalVars.screenWidth - 199f, 110f, -55f), Quaternion.identity) as GameObject;
			this.buyItemButton.transform.parent = this.infoScreen.transform;
			this.buyItemButton.name = "Buy";
			// Only the active Buy is registered, so Managers.Button.Down("Buy") can fire only for
			// it.
			Managers.Button.RegisterButton(this.buyItemButton);
		}
		else if (num == 0)
		{
			this.buyItemButton = UnityEngine.Object.Instantiate(Resources.Load("Shop/Buy Inactive"), new Vector3(GlobalVars.screenWidth - 199f, 110f, -55f), Quaternion.identity) as GameObject;
			this.buyItemButton.transform.parent = this.infoScreen.transform;
			this.buyItemButton.name = "Buy Inactive";
		}
		GameObject background = UnityEngine.Object.Instantiate(Resources.Load("Interface/Info Screen Background"), new Vector3(GlobalVars.screenWidth - 204f, 200f, -50f), Quaternion.identity) as GameObject;
		background.transform.parent = this.infoScreen.transform;
		int lineIndex = 0;
		foreach (string line in this.itemInfo[iconName])
		{
			// Lines stack downward 40 units apart, starting at y 290: 290, 250, 210.
			GameObject lineObject = UnityEngine.Object.Instantiate(Resources.Load("Interface/Text Sprite"), new Vector3(GlobalVars.screenWidth - 370f, 290 - 40 * lineIndex, -55f), Quaternion.identity) as GameObject;
			lineObject.transform.parent = this.infoScreen.transform;
			TextSprite lineText = lineObject.GetComponent<TextSprite>();
			lineText.Text = line;
			lineIndex++;
			lineText.Scale = 0.6f;
			lineText.initialize();
		}
	}

	private void UpdateAmmoBar()
	{
		foreach (GameObject ammoBar in this.ammoStatus)
		{
			ammoBar.GetComponent<AmmoBar>().UpdateFunction();
		}
		if (this.ammoBarCannon)
		{
			this.ammoBarCannon.UpdateFunction();
		}
	}

	/// <summary>
	/// Lowering moves at 500 units per second until the plate reaches screenHeight − 197, about
	/// half a second for the 248-unit trip. Raising stops at screenHeight + 51, then tears down the
	/// row and builds nextButtonPlate.
	/// </summary>
	private void UpdateButtonPlate()
	{
		if (this.buttonPlateMovement == -1)
		{
			this.buttonPlate.transform.Translate(0f, -500f * Time.deltaTime, 0f);
			if (this.buttonPlate.transform.position.y < GlobalVars.screenHeight - 197f)
			{
				this.buttonPlate.transform.position = new Vector3(this.buttonPlate.transform.position.x, GlobalVars.screenHeight - 197f, this.buttonPlate.transform.position.z);
				this.buttonPlateMovement = 0;
			}
		}
		else if (this.buttonPlateMovement == 1)
		{
			this.buttonPlate.transform.Translate(0f, 500f * Time.deltaTime, 0f);
			if (this.buttonPlate.transform.position.y > GlobalVars.screenHeight + 51f)
			{
				this.buttonPlate.transform.position = new Vector3(this.buttonPlate.transform.position.x, GlobalVars.screenHeight + 51f, this.buttonPlate.transform.position.z);
				this.buttonPlateMovement = 0;
				this.numberOfButtons = 0;
				// The border is unparented before Destroy so it is not destroyed along with the
				// plate's icons.
				this.selectionBorder.transform.parent = null;
				UnityEngine.Object.Destroy(this.buttonPlate);
				this.button.Clear();
				this.ResetSelectionIcons();
				this.buttonX.Clear();
				this.SetBuyButtons(this.nextButtonPlate);
			}
		}
	}

	public void UpdateFreeScrapButton()
	{
		// The bonus is 200 plus 100 per three unlocked phases. For example, 7 phases gives 7 / 3 =
		// 2 in integer division, so 400.
		int phasesUnlocked = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.PHASES_UNLOCKED]);
		int zonesUnlocked = (int)Mathf.Floor((float)(phasesUnlocked / 3));
		this.freeScrapBonus = 200 + zonesUnlocked * 100;
		this._garageButtons["Free Scrap"].gameObject.GetComponentsInChildren<UILabel>(true)[0].text = this.freeScrapBonus.ToString();
		string str = P31Prefs.getString(PlayerPrefsManager.prefsNames[PrefsName.LAST_VUNGLE_DATETIME]);
		// With no stored time, a fixed past timestamp is saved, so the elapsed-time check passes
		// on the first run.
		if (string.IsNullOrEmpty(str))
		{
			str = "11-01-2013 20:00:00";
			P31Prefs.setString(PlayerPrefsManager.prefsNames[PrefsName.LAST_VUNGLE_DATETIME], str);
		}
		DateTime dateTime = DateTime.ParseExact(str, "MM-dd-yyyy HH:mm:ss", null);
		DateTime now = DateTime.Now;
		TimeSpan timeSpan = now.Subtract(dateTime);
		// The button shows only when more than an hour has passed since the last full view and an
		// advert is available. In the editor it is always shown.
		if ((!(timeSpan.TotalHours > 1) ? false : Vungle.isAdvertAvailable()))
		{
			this._garageButtons["Free Scrap"].gameObject.SetActive(true);
		}
		else if (!Application.isEditor)
		{
			this._garageButtons["Free Scrap"].gameObject.SetActive(false);
		}
		else
		{
			this._garageButtons["Free Scrap"].gameObject.SetActive(true);
		}
	}
}
