/*
 * Debug button that runs a ScrapDebug action chosen by its GameObject's exact name; any other name
 * does nothing.
 */
using UnityEngine;

public class DebugButton : MonoBehaviour
{
	public void OnClick()
	{
		switch (base.gameObject.name)
		{
		case "Add Scrap":
			ScrapDebug.SetScrapTo(1000);
			break;
		case "Reset All":
			ScrapDebug.ResetAllSaveData();
			break;
		case "Reset Levels":
			ScrapDebug.SetPhaseUnlocked(0);
			break;
		case "Reset Tank":
			ScrapDebug.ResetTankProgress();
			break;
		case "Unlock Levels":
			// Unlocks as many phases as phaseLevels has entries in its first dimension.
			ScrapDebug.SetPhaseUnlocked(GlobalVars.phaseLevels.GetLength(0));
			break;
		}
	}
}
