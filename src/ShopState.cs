using UnityEngine;

/// <summary>
/// States for the Shop.
/// </summary>
public class ShopState : GameState
{
    /// <summary>
    /// This function is called when the object becomes enabled and active.
    /// </summary>
    public override void OnActivate()
    {
		// The shop has no scrolling background; only buttons and the shop are driven.
		Camera.main.transform.position = new Vector3(GlobalVars.screenWidth / 2, GlobalVars.screenHeight / 2, -400);
        Managers.Button.OnActivate();
        Managers.Shop.OnActivate();
    }

    /// <summary>
    /// This function is called when the object becomes disabled or inactive.
    /// </summary>
    public override void OnDeactivate()
    {
        // The shop gets its own cleanup on leaving, unlike the menu screens.
        Managers.Shop.OnDeactivate();
    }

    /// <summary>
    /// This function is called every frame, if the object is enabled.
    /// </summary>
    public override void OnUpdate()
    {
        // Buttons update before the shop logic each frame.
        Managers.Button.OnUpdate();
        Managers.Shop.OnUpdate();
    }
}
