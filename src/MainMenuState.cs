using UnityEngine;

/// <summary>
/// States for the Main Menu.
/// </summary>
public class MainMenuState : GameState
{
    /// <summary>
    /// This function is called when the object becomes enabled and active.
    /// </summary>
    public override void OnActivate()
    {
		// The main menu uses background 1 at a fixed speed of 50.
		Camera.main.transform.position = new Vector3(GlobalVars.screenWidth / 2, GlobalVars.screenHeight / 2, -400);
        Managers.Button.OnActivate();
        Managers.MainMenu.OnActivate();
        // The background is activated before its sector and speed are set.
        Managers.Background.OnActivate();
        Managers.Background.SetBackground(1);
        Managers.Background.SetSpeed(50f);
    }

    /// <summary>
    /// This function is called when the object becomes disabled or inactive.
    /// </summary>
    public override void OnDeactivate()
    {

    }

    /// <summary>
    /// This function is called every frame, if the object is enabled.
    /// </summary>
    public override void OnUpdate()
    {
        // Buttons update first so input is handled before the menu logic.
        Managers.Button.OnUpdate();
        Managers.MainMenu.OnUpdate();
        Managers.Background.OnUpdate();
    }
}
