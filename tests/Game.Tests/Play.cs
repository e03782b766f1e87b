using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the example does, on prefs of the test's own, and drives it.</summary>
public static class Play
{
	/// <summary>Boots on empty prefs (or the given file) and runs until the main menu has settled.</summary>
	public static void ToMenu(string prefsPath = null)
	{
		Host.PrefsPath = prefsPath ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
		SceneSetup.Boot();
		Until(() => Managers.Game.State is MainMenuState, 10f);
		Host.Run(2f);
	}

	/// <summary>Runs frames until the condition holds; fails after the given seconds.</summary>
	public static void Until(Func<bool> condition, float seconds)
	{
		float end = Time.time + seconds;
		while (!condition())
		{
			Assert.True(Time.time < end, "timed out");
			Host.Frame();
		}
	}

	/// <summary>A mouse click at the object's position on the screen of the camera that sees it.</summary>
	public static void Click(GameObject go, Camera camera)
	{
		Vector3 p = camera.WorldToScreenPoint(go.transform.position);
		Host.MouseDown(0, p);
		Host.MouseUp(0, p);
		Host.Frame();
	}

	public static Camera UICamera { get { return GameObject.Find("UI Root (2D)/Camera").GetComponent<Camera>(); } }
}
