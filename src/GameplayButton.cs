using UnityEngine;

/// <summary>
/// On the in-game NGUI buttons. GameplayManager and PlayerCombat read pressed once a frame, so a
/// press counts in exactly one frame, however long the button is held.
/// </summary>
public class GameplayButton : MonoBehaviour
{
	private int _pressFrame = -1;

	/// <summary>
	/// True during the frame after the press, whether NGUI sent it before or after the readers ran.
	/// </summary>
	public bool pressed
	{
		get { return _pressFrame >= 0 && Time.frameCount == _pressFrame + 1; }
	}

	private void OnPress(bool isDown)
	{
		if (isDown)
		{
			_pressFrame = Time.frameCount;
		}
	}
}
