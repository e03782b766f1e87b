/*
 * Shows the cannon's remaining shots as up to three pips and turns on only the frame matching the
 * cannon's level, each time its owner calls UpdateFunction.
 */
using UnityEngine;

public class AmmoBarCannon : MonoBehaviour {
	public GameObject[] ammoShot;
	public GameObject icon;
	public GameObject[] emptyBar;

	public void UpdateFunction () {
		for (int i = 0; i < 3; i++) {
			if (GlobalVars.ammoCannon > i) {
				ammoShot[i].SetActive(true);
			} else {
				ammoShot[i].SetActive(false);
			}
		}
		for (int i = 0; i < 3; i++) {
			if (GlobalVars.itemLevel[ItemType.Cannon] == i + 1) {
				emptyBar[i].SetActive(true);
			} else {
				emptyBar[i].SetActive(false);
			}
		}
	}
	public void DestroyObject() {
		Destroy(gameObject);
	}
	public void HideIcon() {
		icon.SetActive(false);
	}
}
