/*
 * Garage view of the player vehicle: it shakes the hull each frame and plays a buy effect when an
 * upgrade is bought. vehicleBuyEffect records the bought icon, plays a sound, spawns star
 * particles and starts the glow. Update then raises the emissive glow to full white, swaps in the
 * new weapon and parts at the peak, and fades the glow back out.
 */
using UnityEngine;

public class PlayerGarage : PlayerEntity {

	private float upgradeTimeCounter;
	
	/// <summary>
	/// The icon from the last vehicleBuyEffect call, applied by Update at the peak of the glow.
	/// </summary>
	private ShopIcon? shopIcon = null;

	/// <summary>
	/// At most one of these is true: Update clears isGoingWhite as it sets isGoingColor.
	/// </summary>
	private bool isGoingWhite;
	private bool isGoingColor;
	private float transitionTimer;
	
	/// <summary>
	/// base.initialize runs first because it finds the cannon objects rotated here.
	/// </summary>
	public override void initialize() {
		base.initialize();
		
		basicCannonObject.transform.eulerAngles = new Vector3(0.0f, 0.0f, 45.0f);
		specialCannonObject.transform.eulerAngles = new Vector3(0.0f, 0.0f, 45.0f);
		
		StoreCurrentMaterials();

		// Starts the vehicle with no emissive glow.
		RestoreAllMaterials();
	}

	void Update() {

		shake();
		
		if (upgradeTimeCounter > 0.5f ) {
			upgradeTimeCounter = 0.0f;
			RestoreAllMaterials();
		}

		if (upgradeTimeCounter > 0.0f)
			upgradeTimeCounter += Time.deltaTime;

		// transitionTimer rises while going white and falls while going back. The Lerp from 0 to 1
		// just returns the timer, so the glow takes about one second each way.
		if (isGoingWhite || isGoingColor) {
			if (isGoingWhite) {
				transitionTimer += Time.deltaTime;
			} else if (isGoingColor) {
				transitionTimer -= Time.deltaTime;
			}

			// Clamp returns the bound exactly, which lets the exact checks against 1.0 and 0.0
			// below end each phase.
			transitionTimer = Mathf.Clamp(transitionTimer, 0.0f, 1.0f);
			float glow = Mathf.Lerp(0.0f, 1.0f, transitionTimer);
			Color glowColor = new Color(glow,  glow, glow, 0.0f);

			foreach (Renderer renderer in GetComponentsInChildren<Renderer>()) {
				for (int i = 0; i < renderer.sharedMaterials.Length; ++i) {
					renderer.sharedMaterials[i].SetColor("_EmissiveColor", glowColor);
				}
			}

			// The new parts are swapped in while the vehicle is fully white, so the change is
			// hidden by the glow.
			if (isGoingWhite && transitionTimer == 1.0f) {
				activateWeapon(shopIcon);
				updateVehicle();
				StoreCurrentMaterials();
				isGoingWhite = false;
				isGoingColor = true;
			} else if (isGoingColor && transitionTimer == 0.0f) {
				isGoingColor = false;
			}
		}
	}

	/// <summary>
	/// A null icon, or an icon that is not a special weapon, only redraws the current weapon. A
	/// special-weapon icon equips that weapon only if its level is above 0, and saves the enum name
	/// to player prefs.
	/// </summary>
	public void activateWeapon(ShopIcon? icon) {
		if (icon != null) {
			switch (icon) {
				case ShopIcon.Flak_1 : case ShopIcon.Flak_2 : case ShopIcon.Flak_3 :
					if (GlobalVars.itemLevel[ItemType.Flak] > 0) { 
						GlobalVars.specialActive = ItemType.Flak;
						PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.SPECIAL_ACTIVE], ItemType.Flak.ToString());
					}
				break;

				case ShopIcon.Heavy_1 : case ShopIcon.Heavy_2 : case ShopIcon.Heavy_3 :
					if (GlobalVars.itemLevel[ItemType.Heavy] > 0) { 
						GlobalVars.specialActive = ItemType.Heavy;	
						PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.SPECIAL_ACTIVE], ItemType.Heavy.ToString());
					}
				break;

				case ShopIcon.Laser_1 : case ShopIcon.Laser_2 : case ShopIcon.Laser_3 :
					if (GlobalVars.itemLevel[ItemType.Laser] > 0) { 
						GlobalVars.specialActive = ItemType.Laser;		
						PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.SPECIAL_ACTIVE], ItemType.Laser.ToString());
					}
				break;
				
				case ShopIcon.Missile_1 : case ShopIcon.Missile_2 : case ShopIcon.Missile_3 :
					if (GlobalVars.itemLevel[ItemType.Missile] > 0) { 
						GlobalVars.specialActive = ItemType.Missile;
						PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.SPECIAL_ACTIVE], ItemType.Missile.ToString());
					}
				break;
			}
		}

		makeWeaponActive();
	}

	/// <summary>
	/// The playback speed is multiplied by this frame's deltaTime, so the clip "Take 001" must be
	/// set again each frame to follow frame time.
	/// </summary>
	public void trackAnimationOn(float tankSpeed) {
		track[GlobalVars.itemLevel[ItemType.Hull]].animation["Take 001"].speed = tankSpeed * Time.deltaTime;
		track[GlobalVars.itemLevel[ItemType.Hull]].animation.Play();
	}

	public void vehicleBuyEffect(ShopIcon? icon) {
		shopIcon = icon;
		StoreCurrentMaterials();
		
		Camera.main.audio.PlayOneShot(AudioManager.GetClip(AudioManager.SFX.UNLOCK_WEAPON), 0.4f);

		isGoingWhite = true;

		Vector3 particlePosition = Vector3.zero;
		// The particles are placed above the part that was bought. Any other icon, including null,
		// leaves them at the world origin.
		switch (shopIcon) {
			case ShopIcon.Hull_1 : case ShopIcon.Hull_2 : case ShopIcon.Hull_3 :
				particlePosition = centerVehicleObject.transform.position;
				particlePosition = new Vector3(particlePosition.x, particlePosition.y + 50.0f, particlePosition.z - 5.0f);
			break;
			
			case ShopIcon.Turret_1 : case ShopIcon.Turret_2 : case ShopIcon.Turret_3 :
				particlePosition = basicTurretObject.transform.position;
				particlePosition = new Vector3(particlePosition.x, particlePosition.y + 60.0f, particlePosition.z - 5.0f);
			break;
			
			case ShopIcon.Cannon_1 : case ShopIcon.Cannon_2 : case ShopIcon.Cannon_3 :
				particlePosition = basicCannonObject.transform.position;
				particlePosition = new Vector3(particlePosition.x + 100.0f, particlePosition.y - 15.0f, particlePosition.z - 5.0f);
			break;
			
			case ShopIcon.Flak_1 : case ShopIcon.Flak_2 : case ShopIcon.Flak_3 :
			case ShopIcon.Heavy_1 : case ShopIcon.Heavy_2 : case ShopIcon.Heavy_3 :
			case ShopIcon.Laser_1 : case ShopIcon.Laser_2 : case ShopIcon.Laser_3 :
			case ShopIcon.Missile_1 : case ShopIcon.Missile_2 : case ShopIcon.Missile_3 :
				particlePosition = specialTurretObject.transform.position;
				particlePosition = new Vector3(particlePosition.x, particlePosition.y + 50.0f, particlePosition.z - 5.0f);
			break;
		}
		
		// The spawned particle object is not kept, so this class never removes it.
		Instantiate(Resources.Load("Particle/particles_stars"), particlePosition, Quaternion.identity);
	}

	public void StoreCurrentMaterials() {
	}
}
