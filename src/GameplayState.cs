using UnityEngine;

/// <summary>
/// Game state for the game play.
/// </summary>
public class GameplayState : GameState
{
    /// <summary>
    /// This function is called when the object becomes enabled and active.
    /// </summary>
    public override void OnActivate()
    {
        // Every screen centres the camera on the screen and puts it at z = -400.
        Camera.main.transform.position = new Vector3(GlobalVars.screenWidth / 2, GlobalVars.screenHeight / 2, -400);

        Managers.Button.OnActivate();
        Managers.Gameplay.OnActivate();
        Managers.MainCamera.OnActivate();
        Managers.Spawn.OnActivate();
        Managers.Interface.OnActivate();
        Managers.Background.OnActivate();
        // The background matches the sector being played.
        Managers.Background.SetBackground(GlobalVars.activeSector);
        Managers.Score.OnActivate();
    }

    /// <summary>
    /// This function is called when the object becomes disabled or inactive.
    /// </summary>
    public override void OnDeactivate()
    {
        Managers.Interface.OnDeactivate();
    }

    /// <summary>
    /// This function is called every frame, if the object is enabled.
    /// </summary>
    public override void OnUpdate()
    {
        Managers.Button.OnUpdate();

        // While paused only the pause update runs, so spawning, the camera and the background
        // freeze.
        if (Managers.Gameplay.gameActive)
        {
            Managers.Gameplay.OnUpdate();
            Managers.MainCamera.OnUpdate();
            Managers.Spawn.OnUpdate();
            Managers.Background.OnUpdate();
            // Background scroll speed follows the player's current speed.
            Managers.Background.SetSpeed(GlobalVars.currentPlayerSpeed);
        }
        else
        {
            Managers.Gameplay.OnPauseUpdate();
        }

        // The interface updates even when paused.
        Managers.Interface.OnUpdate();
    }
}
