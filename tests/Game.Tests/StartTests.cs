/*
 * Checks the boot: it reaches the menu, level 1, with its labelled buttons in place, and a tap
 * skips the title logo.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void BootReachesTheMainMenuWithItsThreeButtonsInPlace()
	{
		Play.ToMenu();

		Assert.IsType<MainMenuState>(Managers.Game.State);
		Assert.Equal(1, Application.loadedLevel);
		Transform panel = GameObject.Find("UI Root (2D)/Camera/Anchor/Panel").transform;
		string[] names = { "PLAY", "GARAGE", "CREDITS" };
		for (int i = 0; i < names.Length; i++)
		{
			GameObject button = GameObject.Find("UI Root (2D)/Camera/Anchor/Panel/" + names[i]);
			Assert.Equal(names[i], button.GetComponent<MainMenuButton>().label.text);
			// Buttons stack 140 units apart downward: PLAY at y 0, GARAGE -140, CREDITS -280.
			Assert.Equal(new Vector3(0f, -140f * i, 0f), button.transform.localPosition);
		}
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ATapSkipsTheTitleLogo()
	{
		Host.PrefsPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".json");
		// Booting without Play.ToMenu leaves StartupState current at 0.5 s.
		SceneSetup.Boot();
		Host.Run(0.5f);
		Assert.IsType<StartupState>(Managers.Game.State);

		Host.MouseDown(0, new Vector2(0f, 0f));
		Host.MouseUp(0, new Vector2(0f, 0f));
		Host.Run(0.1f);

		Assert.IsType<MainMenuState>(Managers.Game.State);
	}
}
