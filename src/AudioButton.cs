/*
 * Toggles sound or music: Start places the button near the left screen edge by type, finds its
 * "On" and "Off" children and shows the one matching AudioManager's flag, and a press flips that
 * flag and refreshes the display.
 */
using UnityEngine;

public class AudioButton : MonoBehaviour
{
	public AudioButtonType audioButtonType;
	public bool isEnabled;
	private GameObject _on;
	private GameObject _off;

	private void Start()
	{
		// Slot 0 is sound and 1 is music, so x is -screenWidth/2 + 80 for sound and -screenWidth/2
		// + 200 (80 × 2.5) for music, with y kept.
		float buttonIndex = (audioButtonType == AudioButtonType.sound) ? 0 : 1;
		this.transform.localPosition = new Vector3(-GlobalVars.screenWidth / 2f + 80f * (buttonIndex * 1.5f + 1f), this.transform.localPosition.y, 0f);
		// Both children must be found here, or UpdateStatus throws on a null reference.
		foreach (Transform child in base.gameObject.transform)
		{
			if (child.gameObject.name == "On")
			{
				this._on = child.gameObject;
			}
			else if (child.gameObject.name == "Off")
			{
				this._off = child.gameObject;
			}
		}
		this.UpdateStatus();
	}

	private void OnPress(bool isDown)
	{
		if (isDown)
		{
			AudioManager.AudioButtonClick(this.audioButtonType);
			this.UpdateStatus();
		}
	}

	private void UpdateStatus()
	{
		switch (this.audioButtonType)
		{
		case AudioButtonType.sound:
			this._on.SetActive(AudioManager.soundEnabled);
			this._off.SetActive(!AudioManager.soundEnabled);
			break;
		case AudioButtonType.music:
			this._on.SetActive(AudioManager.musicEnabled);
			this._off.SetActive(!AudioManager.musicEnabled);
			break;
		}
	}
}
