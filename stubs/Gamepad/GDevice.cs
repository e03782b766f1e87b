// Stand-in for the gamepad SDK (GDevice, GDeviceHandler, INPUT_AXIS, INPUT_BUTTON). Not the SDK's
// code: a plain device stand-in over the Unity stand-in's Input, written from the game's calls.
// The pad's axes are the input axes "Pad Axis <n>", its buttons the input buttons "Pad <name>".
// It is compiled into the game's assembly, as its handlers take the game's ButtonCallback.
using UnityEngine;

public enum INPUT_AXIS { RIGHT_STICK_X = 4, RIGHT_STICK_Y = 5 }

/// <summary>Bit values, as the game's key handlers read them.</summary>
public enum INPUT_BUTTON { A = 1, B = 2, X = 4, Y = 8 }

public static class GDevice
{
	public static float GetAxis(int axis) { return Input.GetAxis("Pad Axis " + axis); }
	public static float GetAxis(INPUT_AXIS axis) { return GetAxis((int)axis); }
	public static bool IsDown(INPUT_BUTTON button) { return Input.GetButtonDown("Pad " + button); }
	public static bool IsUp(INPUT_BUTTON button) { return Input.GetButtonUp("Pad " + button); }
}

/// <summary>The device's object in the scene: raises onKeyPressed / onKeyReleased (player 0) for
/// the pad buttons that went down or up this frame.</summary>
public class GDeviceHandler : MonoBehaviour
{
	public static event ButtonCallback onKeyPressed;
	public static event ButtonCallback onKeyReleased;

	void Update()
	{
		foreach (INPUT_BUTTON button in new[] { INPUT_BUTTON.A, INPUT_BUTTON.B, INPUT_BUTTON.X, INPUT_BUTTON.Y })
		{
			if (GDevice.IsDown(button) && onKeyPressed != null) onKeyPressed(0, (int)button);
			if (GDevice.IsUp(button) && onKeyReleased != null) onKeyReleased(0, (int)button);
		}
	}
}
