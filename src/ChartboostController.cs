/*
 * Keeps its GameObject alive across scene loads and calls Chartboost.init on Start and again each
 * time the app regains focus.
 */
using System;
using UnityEngine;

public class ChartboostController : MonoBehaviour
{
	private bool _firstTime = false;

	private void Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
		this.Init();
	}

	private void OnApplicationFocus(bool focusStatus)
	{
		// The first focus callback only sets _firstTime; later focus gains run Init again.
		if (focusStatus && this._firstTime)
		{
			this.Init();
		}
		this._firstTime = true;
	}

	private void Init()
	{
		Chartboost.init("YOUR_CHARTBOOST_APP_ID_1", "YOUR_CHARTBOOST_APP_SIGNATURE_1", "YOUR_CHARTBOOST_APP_ID_2", "YOUR_CHARTBOOST_APP_SIGNATURE_2", true);
	}
}
