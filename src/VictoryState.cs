using UnityEngine;

/// <summary>
/// Game state for the victory screen.
/// </summary>
public class VictoryState : GameState
{
    /// <summary>
    /// This function is called when the object becomes enabled and active.
    /// </summary>
    public override void OnActivate()
    {
        // Victory scrolls the active sector's background at a fixed speed of 200.
        Camera.main.transform.position = new Vector3(GlobalVars.screenWidth / 2, GlobalVars.screenHeight / 2, -400);

        Managers.Victory.OnActivate();
        Managers.Background.OnActivate();
        Managers.Background.SetBackground(GlobalVars.activeSector);
        // This speed is faster than the menu screens use.
        Managers.Background.SetSpeed(200f);
    }

    /// <summary>
    /// This function is called when the object becomes disabled or inactive.
    /// </summary>
    public override void OnDeactivate()
    {
        Managers.Victory.OnDeactivate();
    }

    /// <summary>
    /// This function is called every frame, if the object is enabled.
    /// </summary>
    public override void OnUpdate()
    {
        Managers.Victory.OnUpdate();
        Managers.Background.OnUpdate();
    }
}
