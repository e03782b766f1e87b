/*
 * Loading screen: shows a centered text sprite and a spinning logo. LoadAllVars copies saved item
 * levels, ammo and the active special item from PlayerPrefsManager into GlobalVars. It then loads
 * the scene whose name Start copied from GlobalVars.goToApplication.
 */
using System;
using UnityEngine;

public class CloudLoading : MonoBehaviour
{
	private string goToApplication;

	public GameObject scrapLogo;

	private void Start()
	{
		// Copied once here, so LoadAllVars loads this scene even if GlobalVars changes later;
		// LoadAllVars depends on Start having run first.
		this.goToApplication = GlobalVars.goToApplication;
		GameObject textObject = UnityEngine.Object.Instantiate(Resources.Load("Interface/Text Sprite"), new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
		TextSprite textSprite = textObject.GetComponent<TextSprite>();
		textSprite.Text = "syncing with icloud";
		textSprite.Center = true;
		textSprite.Scale = 1f;
		// Called only after Text, Center and Scale are set.
		textSprite.initialize();
	}

	private void Update()
	{
		// Turns 150 degrees per second about z, independent of frame rate through deltaTime.
		this.scrapLogo.transform.Rotate(0f, 0f, 150f * Time.deltaTime);
	}

	private void LoadAllVars()
	{
		GlobalVars.itemLevel[ItemType.Hull] = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.HULL_LEVEL]);
		GlobalVars.itemLevel[ItemType.Turret] = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.TURRET_LEVEL]);
		GlobalVars.itemLevel[ItemType.Cannon] = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.CANNON_LEVEL]);
		GlobalVars.itemLevel[ItemType.Flak] = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.FLAK_LEVEL]);
		GlobalVars.itemLevel[ItemType.Heavy] = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.HEAVY_LEVEL]);
		GlobalVars.itemLevel[ItemType.Laser] = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.LASER_LEVEL]);
		GlobalVars.itemLevel[ItemType.Missile] = PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.MISSILE_LEVEL]);
		GlobalVars.ammoCannon = PlayerPrefsManager.GetVarsFloat(PlayerPrefsManager.prefsNames[PrefsName.CANNON_AMMO]);
		GlobalVars.ammoFlak = PlayerPrefsManager.GetVarsFloat(PlayerPrefsManager.prefsNames[PrefsName.FLAK_AMMO]);
		GlobalVars.ammoHeavy = PlayerPrefsManager.GetVarsFloat(PlayerPrefsManager.prefsNames[PrefsName.HEAVY_AMMO]);
		GlobalVars.ammoLaser = PlayerPrefsManager.GetVarsFloat(PlayerPrefsManager.prefsNames[PrefsName.LASER_AMMO]);
		GlobalVars.ammoMissile = PlayerPrefsManager.GetVarsFloat(PlayerPrefsManager.prefsNames[PrefsName.MISSILE_AMMO]);
		// An empty or missing stored string leaves GlobalVars.specialActive unchanged. A non-empty
		// one must exactly match an ItemType member name, or the case-sensitive Enum.Parse throws
		// and the scene load below never happens.
		if (!string.IsNullOrEmpty(PlayerPrefsManager.GetVarsString(PlayerPrefsManager.prefsNames[PrefsName.SPECIAL_ACTIVE])))
		{
			GlobalVars.specialActive = (ItemType)Enum.Parse(typeof(ItemType), PlayerPrefsManager.GetVarsString(PlayerPrefsManager.prefsNames[PrefsName.SPECIAL_ACTIVE]));
		}
		Application.LoadLevel(this.goToApplication);
	}
}
