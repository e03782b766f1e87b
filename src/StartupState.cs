using UnityEngine;

/// <summary>
/// GameState logic for the title screen.
/// </summary>
public class StartupState : GameState
{
    /// <summary>
    /// Cached time value
    /// </summary>
    private float time;
    
    /// <summary>
    /// Direction the screen is fading
    /// </summary>
    private int dir;

    /// <summary>
    /// Bool that checks whether the new scene is activated or not
    /// </summary>
    private bool levelChangeStarted;

    /// <summary>
    /// Cached renderer of the leader logo
    /// </summary>
    public Renderer leader;

    /// <summary>
    /// Cached color for alpha manipulation
    /// </summary>
    private Color c;

    /// <summary>
    /// This function is called when the object becomes enabled and active.
    /// </summary>
    public override void OnActivate()
    {
        // The frame rate is capped at 60 before anything else is set up.
        Application.targetFrameRate = 60;

        // Screen size in world units comes from the orthographic camera; other screens position
        // things from these values.
        GlobalVars.screenHeight = UnityEngine.Camera.main.orthographicSize * 2;
        GlobalVars.screenWidth = UnityEngine.Camera.main.aspect * GlobalVars.screenHeight;

        AudioManager.LoadAudioSettings();

        // Starting at -0.25 holds the logo fully hidden for a quarter second before fading in.
        time = -0.25f;
        dir = 1;

        PlayerPrefsManager.SetGameCenterObject();

        GlobalVars.Start();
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
        time += dir * Time.deltaTime;
        // At 1.5 the fade reverses; alpha stays 1 from 1.0 to 1.5, which makes a half-second hold.
        if (time > 1.5f)
        {
            time = 1.5f;
            dir = dir * -1;
        }

        float fade = Mathf.Clamp01(time);
        c = leader.material.color;
        c.a = fade;
        leader.material.color = c;

        // A tap skips ahead; otherwise the scene changes once the fade-out returns to -0.25.
        if(Input.GetButtonUp("Fire1") || (time <= -0.25f && dir == -1))
        {
            Managers.Game.ChangeScene(Scene.menu, false);
        }
    }
}
