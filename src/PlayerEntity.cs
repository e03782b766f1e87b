/*
 * Shows the player's tank by switching on one variant of each part from sets of child objects
 * found by scene path. Each variant is chosen from the upgrade levels in GlobalVars.itemLevel and
 * the equipped special weapon in GlobalVars.specialActive. initialize must run first: it fills the
 * lists and dictionaries that updateVehicle, makeVehicleActive and makeWeaponActive index into,
 * then calls updateVehicle once. The hull level also decides where the weapon mounts sit. shake
 * bobs the visible hull up and down, with range and speed set by setShakeSpeed, and
 * RestoreAllMaterials clears the emissive glow on child materials.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerEntity : MonoBehaviour {
	protected GameObject bottomVehicleObject;
	protected GameObject centerVehicleObject;
	protected GameObject frontCannonObject;
	protected GameObject basicTurretObject;
	protected GameObject basicCannonObject;
	protected GameObject specialTurretObject;
	protected GameObject specialCannonObject;
	
	/// <summary>
	/// Each list holds four variants indexed by upgrade level 0 to 3. A level outside that range
	/// makes the indexing in updateVehicle, makeVehicleActive and shake throw.
	/// </summary>
	protected List<GameObject> track = new List<GameObject>();
	protected List<GameObject> hull = new List<GameObject>();
	protected List<GameObject> frontCannon = new List<GameObject>();
	protected List<GameObject> basicTurret = new List<GameObject>();
	protected List<GameObject> basicCannon = new List<GameObject>();
	/// <summary>
	/// Local positions for the mount objects, one per hull level, applied by makeVehicleActive.
	/// </summary>
	protected List<Vector3> frontCannonPos = new List<Vector3>();
	protected List<Vector3> basicTurretPos = new List<Vector3>();
	protected List<Vector3> specialTurretPos = new List<Vector3>();
	/// <summary>
	/// Local position of the Special Cannon object for each special weapon; Flak and Heavy use the
	/// same point.
	/// </summary>
	protected Dictionary<ItemType, Vector3> specialCannonPos = new Dictionary<ItemType, Vector3>();
	
	/// <summary>
	/// One turret and one cannon per special weapon. makeWeaponActive looks up specialCannon and
	/// specialCannonPos with specialTurret's keys and with specialActive, so all three must hold
	/// the same keys.
	/// </summary>
	protected Dictionary<ItemType, GameObject> specialTurret = new Dictionary<ItemType, GameObject>();
	protected Dictionary<ItemType, GameObject> specialCannon = new Dictionary<ItemType, GameObject>();

	protected Renderer[] myRenderer;

	private float shakeTime, shakeTimeCounter;
	/// <summary>
	/// Holds +1 while the hull rises and -1 while it falls. shake tests it for exactly 1 and -1,
	/// which holds because it only ever flips sign.
	/// </summary>
	private float shakeDir;
	private float shakeSpeed;
	private float shakeLimit;

	public virtual void initialize() {
		// Renderers are gathered once here; RestoreAllMaterials queries them again on each call
		// instead.
		myRenderer = GetComponentsInChildren<Renderer>();
		shakeDir = 1.0f;
		shakeLimit = 0.5f;
		shakeSpeed = 100.0f;

		frontCannonPos.Add(new Vector3(8.988696f, 7.6f, 0.0f));
		frontCannonPos.Add(new Vector3(7.9974008f, 7.2f, 0.0f));
		frontCannonPos.Add(new Vector3(11.156647f, 9.5f, 0.0f));
		frontCannonPos.Add(new Vector3(9.538177f, 10.4f, 0.0f));

		basicTurretPos.Add(new Vector3(0.9793396f, 5.058685f, 0.0f));
		basicTurretPos.Add(new Vector3(-0.5577751f, 5.12843f, 0.0f));
		basicTurretPos.Add(new Vector3(0.5629883f, 8.616834f, 0.0f));
		basicTurretPos.Add(new Vector3(-1.095581f, 8.853772f, 0.0f));

		specialTurretPos.Add(new Vector3(-6.287506f, 5.245252f, 0.0f));
		specialTurretPos.Add(new Vector3(-10.997669f, 7.026074f, 0.0f));
		specialTurretPos.Add(new Vector3(-10.68869f, 10.36018f, 0.0f));
		specialTurretPos.Add(new Vector3(-13.88739f, 11.13026f, 0.0f));

		specialCannonPos.Add(ItemType.Flak, new Vector3(0.0f, 4.628656f, 0.0f));
		specialCannonPos.Add(ItemType.Heavy, new Vector3(0.0f, 4.628656f, 0.0f));
		specialCannonPos.Add(ItemType.Laser, new Vector3(0.08876419f, 5.370422f, 0.0f));
		specialCannonPos.Add(ItemType.Missile, new Vector3(-0.2054749f, 6.056976f, 0.0f));

		// GameObject.Find returns null for a path that does not exist, so a renamed child leaves a
		// null entry and the later SetActive calls on it throw.
		bottomVehicleObject = GameObject.Find("Player Vehicle/Bottom");
		centerVehicleObject = GameObject.Find("Player Vehicle/Bottom/Center");

		frontCannonObject = GameObject.Find("Player Vehicle/Bottom/Center/Front Cannon");
		basicTurretObject = GameObject.Find("Player Vehicle/Bottom/Center/Basic Turret");
		basicCannonObject = GameObject.Find("Player Vehicle/Bottom/Center/Basic Turret/Basic Cannon");
		specialTurretObject = GameObject.Find("Player Vehicle/Bottom/Center/Special Turret");
		specialCannonObject = GameObject.Find("Player Vehicle/Bottom/Center/Special Turret/Special Cannon");

		hull.Add(GameObject.Find("Player Vehicle/Bottom/Center/Hull 0"));
		hull.Add(GameObject.Find("Player Vehicle/Bottom/Center/Hull 1"));
		hull.Add(GameObject.Find("Player Vehicle/Bottom/Center/Hull 2"));
		hull.Add(GameObject.Find("Player Vehicle/Bottom/Center/Hull 3"));

		track.Add(GameObject.Find("Player Vehicle/Bottom/player_tank_track"));
		track.Add(GameObject.Find("Player Vehicle/Bottom/player_tank_track1"));
		track.Add(GameObject.Find("Player Vehicle/Bottom/player_tank_track2"));
		track.Add(GameObject.Find("Player Vehicle/Bottom/player_tank_track3"));

		frontCannon.Add(GameObject.Find("Player Vehicle/Bottom/Center/Front Cannon/player_tank_cannon0"));
		frontCannon.Add(GameObject.Find("Player Vehicle/Bottom/Center/Front Cannon/player_tank_cannon"));
		frontCannon.Add(GameObject.Find("Player Vehicle/Bottom/Center/Front Cannon/player_tank_cannon1"));
		frontCannon.Add(GameObject.Find("Player Vehicle/Bottom/Center/Front Cannon/player_tank_cannon2"));

		basicTurret.Add(GameObject.Find("Player Vehicle/Bottom/Center/Basic Turret/player_turret_basic_core"));
		basicTurret.Add(GameObject.Find("Player Vehicle/Bottom/Center/Basic Turret/player_turret_basic_core1"));
		basicTurret.Add(GameObject.Find("Player Vehicle/Bottom/Center/Basic Turret/player_turret_basic_core2"));
		basicTurret.Add(GameObject.Find("Player Vehicle/Bottom/Center/Basic Turret/player_turret_basic_core3"));

		basicCannon.Add(GameObject.Find("Player Vehicle/Bottom/Center/Basic Turret/Basic Cannon/player_turret_basic_cannon"));
		basicCannon.Add(GameObject.Find("Player Vehicle/Bottom/Center/Basic Turret/Basic Cannon/player_turret_basic_cannon1"));
		basicCannon.Add(GameObject.Find("Player Vehicle/Bottom/Center/Basic Turret/Basic Cannon/player_turret_basic_cannon2"));
		basicCannon.Add(GameObject.Find("Player Vehicle/Bottom/Center/Basic Turret/Basic Cannon/player_turret_basic_cannon3"));

		specialTurret.Add(ItemType.Flak, GameObject.Find("Player Vehicle/Bottom/Center/Special Turret/player_turret_flak_core"));
		specialTurret.Add(ItemType.Heavy, GameObject.Find("Player Vehicle/Bottom/Center/Special Turret/player_turret_heavy_core"));
		specialTurret.Add(ItemType.Laser, GameObject.Find("Player Vehicle/Bottom/Center/Special Turret/player_turret_laser_core"));
		specialTurret.Add(ItemType.Missile, GameObject.Find("Player Vehicle/Bottom/Center/Special Turret/player_turret_rocket_core"));

		specialCannon.Add(ItemType.Flak, GameObject.Find("Player Vehicle/Bottom/Center/Special Turret/Special Cannon/player_turret_flak_cannon"));
		specialCannon.Add(ItemType.Heavy, GameObject.Find("Player Vehicle/Bottom/Center/Special Turret/Special Cannon/player_turret_heavy_cannon"));
		specialCannon.Add(ItemType.Laser, GameObject.Find("Player Vehicle/Bottom/Center/Special Turret/Special Cannon/player_turret_laser_cannon"));
		specialCannon.Add(ItemType.Missile, GameObject.Find("Player Vehicle/Bottom/Center/Special Turret/Special Cannon/player_turret_rocket_cannon"));

		// Applies the current levels right away, so the vehicle matches the saved upgrades as soon
		// as setup ends.
		updateVehicle();
	}

	/// <summary>
	/// Hides every front-cannon and basic-turret variant, then shows only the one at the current
	/// level, so exactly one of each stays visible.
	/// </summary>
	public void updateVehicle() {
		for (int i = 0; i < frontCannon.Count; i++) {
			frontCannon[i].SetActive(false);
		}

		// basicCannon is indexed with basicTurret's count, so the two lists must be the same
		// length.
		for (int i = 0; i < basicTurret.Count; i++) {
			basicTurret[i].SetActive(false);
			basicCannon[i].SetActive(false);
		}
		
		// For example, with itemLevel[Cannon] at 2, index 2 is "player_tank_cannon1", since the
		// list starts with "player_tank_cannon0" and then "player_tank_cannon".
		frontCannon[GlobalVars.itemLevel[ItemType.Cannon]].SetActive(true);
		basicTurret[GlobalVars.itemLevel[ItemType.Turret]].SetActive(true);
		basicCannon[GlobalVars.itemLevel[ItemType.Turret]].SetActive(true);

		makeVehicleActive();
		makeWeaponActive();
	}

	public void makeVehicleActive() {
		for (int i = 0; i < hull.Count; i++) {
			hull[i].SetActive(false);
			track[i].SetActive(false);
		}

		hull[GlobalVars.itemLevel[ItemType.Hull]].SetActive(true);
		track[GlobalVars.itemLevel[ItemType.Hull]].SetActive(true);

		// The track starts at rest; trackAnimationOn in the garage subclass is what plays it.
		track[GlobalVars.itemLevel[ItemType.Hull]].animation.Stop();

		// The mounts move with the hull level because each hull variant carries its weapons at a
		// different place. At level 1, for example, the front cannon sits at (7.9974008, 7.2, 0).
		frontCannonObject.transform.localPosition = frontCannonPos[GlobalVars.itemLevel[ItemType.Hull]];
		basicTurretObject.transform.localPosition = basicTurretPos[GlobalVars.itemLevel[ItemType.Hull]];
		specialTurretObject.transform.localPosition = specialTurretPos[GlobalVars.itemLevel[ItemType.Hull]];
	}

	public void makeWeaponActive() {
		// All special turrets stop animating and are hidden, with their cannons, before at most
		// one is shown again.
		foreach (KeyValuePair<ItemType, GameObject> kvp in specialTurret) {
			kvp.Value.animation.Stop();
			kvp.Value.SetActive(false);
			specialCannon[kvp.Key].SetActive(false);
		}

		// With ItemType.None no special weapon is shown at all.
		if (GlobalVars.specialActive != ItemType.None) {
			specialTurret[GlobalVars.specialActive].SetActive(true);
			specialCannon[GlobalVars.specialActive].SetActive(true);
			specialCannonObject.transform.localPosition = specialCannonPos[GlobalVars.specialActive];
		}
	}

	/// <summary>
	/// Moves the visible hull along its local y by shakeSpeed * deltaTime * shakeDir. Once it
	/// passes the limit in the direction it is moving, it snaps to that limit and turns back.
	/// </summary>
	public void shake() {
		hull[GlobalVars.itemLevel[ItemType.Hull]].transform.Translate(0.0f, shakeSpeed * Time.deltaTime * shakeDir, 0.0f);
		
		// The direction check keeps a hull that has just turned from flipping again while it is
		// still beyond the limit.
		if (hull[GlobalVars.itemLevel[ItemType.Hull]].transform.localPosition.y > shakeLimit && shakeDir == 1f ||
		   hull[GlobalVars.itemLevel[ItemType.Hull]].transform.localPosition.y < -shakeLimit && shakeDir == -1f) {
			
			// This also resets x and z to 0. For example, at speed 100 and a 0.016 s frame, the
			// hull moves 1.6 per frame, passes a 0.5 limit in one step and snaps to y = 0.5.
			hull[GlobalVars.itemLevel[ItemType.Hull]].transform.localPosition = new Vector3(0.0f, shakeDir * shakeLimit, 0.0f);
			shakeDir *= -1.0f;
			// Random.value lies in 0..1, so each new half-swing goes to between 0.2 and 0.5.
			shakeLimit = Random.value * 0.3f + 0.2f;
		}
	}

	/// <summary>
	/// Any string that is not listed leaves the shake settings as they are.
	/// </summary>
	public void setShakeSpeed(string action) {
		switch (action) {
			case "passive" : 
				shakeLimit = 0.05f;
				shakeSpeed = 60.0f;
			break;

			case "starting":
				shakeLimit = 0.5f;
				shakeSpeed = 200.0f;
			break;

			case "active":
				shakeLimit = 0.5f;
				shakeSpeed = 130.0f;
			break;

			case "ingame":
				// Both values grow with total speed. For example, a current plus boost speed of
				// 300 gives a limit of 0.5 and a speed of 100.
				shakeLimit = (GlobalVars.currentPlayerSpeed + GlobalVars.boostPlayerSpeed) / 600.0f;
				shakeSpeed = (GlobalVars.currentPlayerSpeed + GlobalVars.boostPlayerSpeed) / 3.0f;
			break;
		}
	}

	/// <summary>
	/// Sets "_EmissiveColor" to black on every shared material of every child renderer, which
	/// clears any glow. Because the materials are shared, other objects that use them change too.
	/// </summary>
	public void RestoreAllMaterials() {

		Color tempColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		foreach (Renderer renderer in GetComponentsInChildren<Renderer>()) {
			for (int i = 0; i < renderer.sharedMaterials.Length; ++i) {
				renderer.sharedMaterials[i].SetColor("_EmissiveColor", tempColor);
			}
		}
	}

}
