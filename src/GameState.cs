using UnityEngine;

/// <summary>
/// Base for each screen; the game manager calls these hooks instead of Unity's own messages.
/// </summary>
public abstract class GameState : MonoBehaviour
{
    /// <summary>
    /// This function is called when the object becomes enabled and active.
    /// </summary>
    public abstract void OnActivate();

    /// <summary>
    /// This function is called when the object becomes disabled or inactive.
    /// </summary>
    public abstract void OnDeactivate();

    /// <summary>
    /// This function is called every frame, if the object is enabled.
    /// </summary>
	public abstract void OnUpdate();
}
