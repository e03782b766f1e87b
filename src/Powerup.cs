/*
 * Moves a dropped pickup across the screen and applies its reward when the player vehicle comes
 * within 100 units. It drifts left and falls under gravity, bouncing at y 118, until it is
 * collected. Scrap adds score; the ammo types add 250 ammo, clamped to the weapon level's maximum,
 * and save it to player prefs. After pickup it plays a short grow-then-shrink animation while
 * rising, and destroys itself after 0.3 s. initialize must run before updateFunction, because it
 * finds the player vehicle.
 */
using UnityEngine;

public class Powerup : MonoBehaviour
{		
	public PowerupType powerupType;
	
	private float fallingSpeed = 0;
	private float flyingSpeed = 0;
	
	private bool isPickedUp = false;
	
	private GameObject playerEntity;
			
	private float destroyCounter;
	/// <summary>
	/// Pickup scale keyframes. The animation goes from 1 to 2.5, then to 0, over the times at the
	/// same indexes.
	/// </summary>
	private float[] pickedUpSize 	= {1, 2.5f, 0};
	private float[] pickedUpTime 	= {0.0f, 0.15f, 0.15f};
	private float pickedUpCounter = 0;
	/// <summary>
	/// Index of the keyframe being approached. It is set to 1 on pickup, so the first segment runs
	/// from size 1 to 2.5.
	/// </summary>
	private int pickedUpStep = 0;
	
	public void initialize()
	{
		playerEntity = GameObject.Find("Player Vehicle");
	}
	
	public void updateFunction()
	{
		if (!isPickedUp)
		{
			// Horizontal speed grows by 25 per second up to the player's current speed. It moves
			// left along its local x axis.
			flyingSpeed += 25 * Time.deltaTime;
			
			if (flyingSpeed > GlobalVars.currentPlayerSpeed)
			{
				flyingSpeed = GlobalVars.currentPlayerSpeed;
			}
			
			transform.Translate(-flyingSpeed * Time.deltaTime, 0, 0);
			
			fallingSpeed += 480 * Time.deltaTime;
			transform.Translate(0, -fallingSpeed * Time.deltaTime, 0);
			
			// At y 118 the pickup bounces back with 30% of its falling speed. A fall at 300
			// becomes 90 upward, and its horizontal speed jumps straight to the player's speed.
			if (transform.position.y < 118)
			{
				transform.position = new Vector3 (transform.position.x, 118, 0);
				fallingSpeed *= -0.30f;
				flyingSpeed = GlobalVars.currentPlayerSpeed;
			}
		}
		
		// The !isPickedUp check makes the reward apply only once, even though the pickup stays
		// close to the player while it animates.
		if (Vector3.Distance(playerEntity.transform.position, transform.position) < 100 && !isPickedUp)
		{
			switch (powerupType)
			{
				case PowerupType.Scrap:
					Managers.Score.setScrap(GlobalVars.powerupScrapBonus);				
					Managers.Interface.scoreScrap();
					Managers.Interface.UpdateScrapLabel();
					AudioManager.Play(Managers.Gameplay.playerVehicle.audio, AudioManager.SFX.SCRAP);
					break;
		
				case PowerupType.Flak:
					GlobalVars.ammoFlak = Mathf.Clamp(GlobalVars.ammoFlak + 250, 0, GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Flak]]);
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.FLAK_AMMO], GlobalVars.ammoFlak);
					AudioManager.Play(Managers.Gameplay.playerVehicle.audio, AudioManager.SFX.CARGO_PICKUP);
					break;
		
				case PowerupType.Heavy:
					GlobalVars.ammoHeavy = Mathf.Clamp(GlobalVars.ammoHeavy + 250, 0, GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Heavy]]);
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.HEAVY_AMMO], GlobalVars.ammoHeavy);
					AudioManager.Play(Managers.Gameplay.playerVehicle.audio, AudioManager.SFX.CARGO_PICKUP);
					break;
		
				case PowerupType.Laser:
					GlobalVars.ammoLaser = Mathf.Clamp(GlobalVars.ammoLaser + 250, 0, GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Laser]]);
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.LASER_AMMO], GlobalVars.ammoLaser);
					AudioManager.Play(Managers.Gameplay.playerVehicle.audio, AudioManager.SFX.CARGO_PICKUP);
					break;
		
				case PowerupType.Missile:
					GlobalVars.ammoMissile = Mathf.Clamp(GlobalVars.ammoMissile + 250, 0, GlobalVars.maxAmmo[GlobalVars.itemLevel[ItemType.Missile]]);
					PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.MISSILE_AMMO], GlobalVars.ammoMissile);
					AudioManager.Play(Managers.Gameplay.playerVehicle.audio, AudioManager.SFX.CARGO_PICKUP);
					break;
			}
		
			isPickedUp = true;
			pickedUpStep = 1;
		}
			
		if (isPickedUp)
		{
			if (pickedUpStep < pickedUpTime.Length)
			{
				// Interpolates within the current segment, with the counter clamped to 0–1 of that
				// segment's time. Halfway through the first 0.15 s segment, the size is 1.75.
				var size = Mathf.Lerp(pickedUpSize[pickedUpStep - 1], pickedUpSize[pickedUpStep], Mathf.Clamp(pickedUpCounter / pickedUpTime[pickedUpStep], 0, 1));
				transform.localScale = new Vector3(size, size, 1);
				pickedUpCounter += Time.deltaTime;
				if (pickedUpCounter >= pickedUpTime[pickedUpStep])
				{
					pickedUpStep ++;
					pickedUpCounter = 0;
				}
			}
			
			// Once collected it rises at 500 units per second. It is destroyed after 0.3 s, about
			// when the shrink segment ends.
			transform.Translate(0, 500 * Time.deltaTime, 0);
			destroyCounter += Time.deltaTime;
			if (destroyCounter > 0.3f)
				Destroy(gameObject);
		}
	}
}
