/*
 * Holds one button's per-frame input state. OnUpdate clears down, hold and up, then Down, Hold and
 * Up set them for the frame, while selected and set-for-destruction stay true once set, since
 * nothing here clears them.
 */
using UnityEngine;

public class Button : MonoBehaviour
{
	private bool _down;

	private bool _hold;

	private bool _up;

	private bool _selected;

	private bool _isSetForDestruction;

	public bool down
	{
		get
		{
			return this._down;
		}
	}

	public bool hold
	{
		get
		{
			return this._hold;
		}
	}

	public bool up
	{
		get
		{
			return this._up;
		}
	}

	public bool selected
	{
		get
		{
			return this._selected;
		}
	}

	public bool isSetForDestruction
	{
		get
		{
			return this._isSetForDestruction;
		}
	}

	/// <summary>
	/// Must run before the frame's input events are applied; run after them, it would erase them
	/// before they are read.
	/// </summary>
	public void OnUpdate()
	{
		this._down = false;
		this._hold = false;
		this._up = false;
	}

	public void Down()
	{
		this._down = true;
		this._hold = true;
	}

	public void Hold()
	{
		this._hold = true;
	}

	public void Up()
	{
		this._up = true;
	}

	public void Select()
	{
		this._selected = true;
	}

	public void SetForDestruction()
	{
		this._isSetForDestruction = true;
	}
}
