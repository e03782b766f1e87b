using UnityEngine;

/// <summary>
/// States for the Level Select.
/// </summary>
public class LevelSelectState : GameState
{
    /// <summary>
    /// This function is called when the object becomes enabled and active.
    /// </summary>
    public override void OnActivate()
    {
		// Level select scrolls background 0 at a fixed speed of 50.
		Camera.main.transform.position = new Vector3(GlobalVars.screenWidth / 2, GlobalVars.screenHeight / 2, -400);
        Managers.LevelSelect.OnActivate();
        Managers.Background.OnActivate();
        // OnActivate runs first so SetBackground and SetSpeed apply on top of its setup.
        Managers.Background.SetBackground(0);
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
        // Deactivation needs no cleanup here.
        Managers.LevelSelect.OnUpdate();
        Managers.Background.OnUpdate();
    }
}
