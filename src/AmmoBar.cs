/*
 * Drives a HUD ammo gauge for one selected weapon. Awake spawns an icon per weapon type under this
 * object. SetIcon stores the weapon, shows its level frame and icon and starts a short slide-in.
 * UpdateFunction, run by its owner each frame, scales the bar to the remaining ammo and advances
 * the blink and slide animations.
 */
using UnityEngine;
using System.Collections.Generic;

public class AmmoBar : MonoBehaviour {
	private float[] maxScaling;
	public GameObject bar;
	public GameObject[] emptyBar;
	private ItemType itemType;
	private bool blink;
	/// <summary>
	/// Flips between -1 for the original material and 1 for white on each blink swap.
	/// </summary>
	private int isBlinkedWhite = -1;
	private float blinkTimer;
	private Material barOriginalMaterial;
	private Renderer myRenderer;
	private Material whiteMaterial;
	private Vector3 originalPosition;
	private Vector3 startPosition;
	/// <summary>
	/// Slide-in progress from 0 to 1, where -1 means no animation is running.
	/// </summary>
	private float alertTimer = -1;
	private Transform selectedIcon;
	private bool iconsInitialized = false;
	private Dictionary<ItemType, Transform> icons = new Dictionary<ItemType, Transform>();
	private ItemType[] iconType = {ItemType.Flak, ItemType.Heavy, ItemType.Laser, ItemType.Missile};
	void Awake () {
		// Full-ammo bar width per weapon level 1 to 3, indexed by level minus one.
		maxScaling = new float[] {0.31f, 0.65f, 1f};
		myRenderer = bar.GetComponentInChildren<Renderer>();
		barOriginalMaterial = myRenderer.sharedMaterial;
		whiteMaterial = Resources.Load("Materials/WhiteMaterial") as Material;
		// Resting spot for icons, 90 units left of the bar at z -4.
		originalPosition = new Vector3(transform.position.x - 90, transform.position.y, -4);
		foreach (var item in iconType) {
			GameObject iconObject = Instantiate(Resources.Load("Shop/" + GlobalVars.ammoIconPrefabName[item])
		                                     , originalPosition, Quaternion.identity) as GameObject;
			iconObject.transform.parent = transform;
			icons.Add(item, iconObject.transform);
		}
	}

	public void UpdateFunction () {
		float ammo = 0;
		var maxAmmo = GlobalVars.maxAmmo[GlobalVars.itemLevel[itemType]];
		switch (itemType) {
		case ItemType.Flak:
			ammo = GlobalVars.ammoFlak;
			break;
		case ItemType.Heavy:
			ammo = GlobalVars.ammoHeavy;
			break;
		case ItemType.Laser:
			ammo = GlobalVars.ammoLaser;
			break;
		case ItemType.Missile:
			ammo = GlobalVars.ammoMissile;
			break;
		default:
			break;
		}
		float percentage = ammo / maxAmmo;
		// For example, 50 of 100 shots at level 2 gives an x scale of 0.5 * 0.65 = 0.325.
		bar.transform.localScale = new Vector3 (percentage * maxScaling[GlobalVars.itemLevel[itemType] - 1], bar.transform.localScale.y, bar.transform.localScale.z);
		//blinking effect
		if (blink) {
			// Materials swap only on frames where the timer has just been reset, so the colour
			// flips about every tenth of a second.
			if (blinkTimer == 0) {
				if (isBlinkedWhite == -1) {
					myRenderer.sharedMaterial = whiteMaterial;
				} else {
					myRenderer.sharedMaterial = barOriginalMaterial;
				}
				isBlinkedWhite *= -1;
			}
			blinkTimer += Time.deltaTime;
			if (blinkTimer > .1f) {
				blinkTimer = 0;
			}
		} else {
			blinkTimer = 0;
			if (isBlinkedWhite == 1) {
				isBlinkedWhite = -1;
				myRenderer.sharedMaterial = barOriginalMaterial;
			}
		}
		if (alertTimer >= 0) {
			// Dividing by 0.2 makes the slide and the shrink from 4x to 1x finish in about 0.2
			// seconds.
			alertTimer += Time.deltaTime / 0.2f;
			selectedIcon.position = Vector3.Lerp(startPosition, originalPosition, alertTimer);
			selectedIcon.localScale = Vector3.Lerp(new Vector3(4, 4, 1), new Vector3(1, 1, 1), alertTimer);
			if (alertTimer > 1) {
				alertTimer = -1;
			}
		}
	}

	public void SetIcon(ItemType item) {
		itemType = item;
		for (int i = 0; i < 3; i++) {
			if (GlobalVars.itemLevel[itemType] == i + 1) {
				emptyBar[i].SetActive(true);
			} else {
				emptyBar[i].SetActive(false);
			}
		}
		//set icon
		foreach(KeyValuePair<ItemType, Transform> icon in icons) {
			if (icon.Key == item) {
				//skip if it's first setting, otherwise play shop anim
				if (iconsInitialized) {
					selectedIcon = icon.Value;
					selectedIcon.gameObject.SetActive(true);
					selectedIcon.position = originalPosition;
					selectedIcon.Translate(150, -150, 0);
					startPosition = selectedIcon.position;
					alertTimer = 0;
				} else {
					iconsInitialized = true;
				}
			} else {
				icon.Value.gameObject.SetActive(false);
			}
		}
	}
	public void DestroyObject() {
		Destroy(gameObject);
	}
	public void SetBlink(bool isEnabled) {
		blink = isEnabled;
	}
}
