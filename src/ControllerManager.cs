/*
 * Turns gamepad input from GDevice and GDeviceHandler into flags that other code reads. Axes 2 and
 * 3 are polled each Update and edge-detected: a direction flag is true for one Update after the
 * axis reaches exactly -1 or 1. It then stays false until the axis returns to exactly 0. Button
 * presses arrive as callbacks that set a Down or Up flag, and the next Update of this component
 * clears that flag.
 */
using UnityEngine;

public class ControllerManager : MonoBehaviour
{
    #region Axis
	/// <summary>
	/// Per axis, the value is 1 while the axis rests at 0 and -1 on the Update where it first
	/// reaches -1. It becomes 0 from the following Update until the axis is back at 0. A push to 1
	/// leaves it at 1 for that Update and then sets it to 0.
	/// </summary>
	public int	gamepadAxisXDown = 1;
	public int	gamepadAxisYDown = 1;
	
	     /// <summary>
	     /// Step values mean: 0 armed, 1 fired this Update, 2 waiting for the axis to return to 0.
	     /// </summary>
	     int 	_gamepadAxisXDownLeftStep = 0;
	public bool 	gamepadAxisXDownLeft = false;
	
	     int 	_gamepadAxisXDownRightStep = 0;
	public bool 	gamepadAxisXDownRight = false;
	
	     int 	_gamepadAxisYDownUpStep = 0;
	public bool 	gamepadAxisYDownUp = false;
	
	     int 	_gamepadAxisYDownDownStep = 0;
	public bool 	gamepadAxisYDownDown = false;
    #endregion

    #region Button
    public bool gamepadButtonADown;
	     int 	_gamepadButtonADownStep = 0;
    public bool gamepadButtonAUp;
	     int 	_gamepadButtonAUpStep = 0;

    public bool gamepadButtonBDown;
	     int 	_gamepadButtonBDownStep = 0;

    public bool gamepadButtonXDown;
	     int 	_gamepadButtonXDownStep = 0;

    public bool gamepadButtonYDown;
	     int 	_gamepadButtonYDownStep = 0;
    #endregion

    protected void Awake()
    {
        // Handlers are added here and removed in OnDestroy.
        GDeviceHandler.onKeyPressed += new ButtonCallback(OnKeyPressed);
        GDeviceHandler.onKeyReleased += new ButtonCallback(OnKeyReleased);
    }

    protected void OnDestroy()
    {
        // A new delegate for the same method and instance compares equal, so this removes the
        // handler added in Awake.
        GDeviceHandler.onKeyPressed -= new ButtonCallback(OnKeyPressed);
        GDeviceHandler.onKeyReleased -= new ButtonCallback(OnKeyReleased);
    }

    protected void Update()
    {
        #region Axis update
        // The comparisons are exact, so partial deflections match none of -1, 1 or 0 and change
        // nothing. Example: the axis reads -1 on one Update, so left becomes true and the X value
        // becomes -1. On the next Update it reads 0: left turns false and X becomes 0, then the
        // check below sets X to 1 and re-arms both steps in that same Update.
        if (_gamepadAxisXDownLeftStep == 0 && GDevice.GetAxis(2) == -1)
        {
            gamepadAxisXDown = -1;
            _gamepadAxisXDownLeftStep = 1;
            gamepadAxisXDownLeft = true;
        }
        else if (_gamepadAxisXDownLeftStep > 0)
        {
            gamepadAxisXDown = 0;
            _gamepadAxisXDownLeftStep = 2;
            gamepadAxisXDownLeft = false;
        }

        if (_gamepadAxisXDownRightStep == 0 && GDevice.GetAxis(2) == 1)
        {
            _gamepadAxisXDownRightStep = 1;
            gamepadAxisXDownRight = true;
        }
        else if (_gamepadAxisXDownRightStep > 0)
        {
            gamepadAxisXDown = 0;
            _gamepadAxisXDownRightStep = 2;
            gamepadAxisXDownRight = false;

        }

        if (GDevice.GetAxis(2) == 0)
        {
            gamepadAxisXDown = 1;
            _gamepadAxisXDownLeftStep = 0;
            _gamepadAxisXDownRightStep = 0;
        }


        if (_gamepadAxisYDownUpStep == 0 && GDevice.GetAxis(3) == -1)
        {
            gamepadAxisYDown = -1;
            _gamepadAxisYDownUpStep = 1;
            gamepadAxisYDownUp = true;
        }
        else if (_gamepadAxisYDownUpStep > 0)
        {
            gamepadAxisYDown = 0;
            _gamepadAxisYDownUpStep = 2;
            gamepadAxisYDownUp = false;
        }

        if (_gamepadAxisYDownDownStep == 0 && GDevice.GetAxis(3) == 1)
        {
            _gamepadAxisYDownDownStep = 1;
            gamepadAxisYDownDown = true;
        }
        else if (_gamepadAxisYDownDownStep > 0)
        {
            gamepadAxisYDown = 0;
            _gamepadAxisYDownDownStep = 2;
            gamepadAxisYDownDown = false;
        }

        if (GDevice.GetAxis(3) == 0)
        {
            gamepadAxisYDown = 1;
            _gamepadAxisYDownUpStep = 0;
            _gamepadAxisYDownDownStep = 0;

        }
        #endregion

        #region Button Update
        // Each flag is cleared on this component's first Update after the callback set it, whether
        // or not the physical button is still held.
        if (_gamepadButtonADownStep > 0)
        {
            _gamepadButtonADownStep = 0;
            gamepadButtonADown = false;
        }
        if (_gamepadButtonAUpStep > 0)
        {
            _gamepadButtonAUpStep = 0;
            gamepadButtonAUp = false;
        }
        if (_gamepadButtonBDownStep > 0)
        {
            _gamepadButtonBDownStep = 0;
            gamepadButtonBDown = false;
        }
        if (_gamepadButtonXDownStep > 0)
        {
            _gamepadButtonXDownStep = 0;
            gamepadButtonXDown = false;
        }
        if (_gamepadButtonYDownStep > 0)
        {
            _gamepadButtonYDownStep = 0;
            gamepadButtonYDown = false;
        }
        #endregion
    }

    #region EventHandlers - Button Pressed
    /// <summary>
    /// The player argument is ignored, so any player's press sets the same flags, and codes other
    /// than 1, 2, 4 and 8 are ignored.
    /// </summary>
    void OnKeyPressed(int player, int button)
    {
        if (button == 1)
        {
            _gamepadButtonADownStep = 1;
            gamepadButtonADown = true;
        }
        if (button == 2)
        {
            _gamepadButtonBDownStep = 1;
            gamepadButtonBDown = true;
        }
        if (button == 4)
        {
            _gamepadButtonXDownStep = 1;
            gamepadButtonXDown = true;
        }
        if (button == 8)
        {
            _gamepadButtonYDownStep = 1;
            gamepadButtonYDown = true;
        }
    }
    #endregion

    #region EventHandlers - Button Released
    void OnKeyReleased(int player, int button)
    {
        // Only code 1 raises a release flag; the other buttons have none.
        if (button == 1)
        {
            _gamepadButtonAUpStep = 1;
            gamepadButtonAUp = true;
        }
    }
    #endregion
}
