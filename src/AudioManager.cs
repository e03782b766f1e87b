/*
 * Plays the game's sound effects and music. Each SFX value indexes, by position, both the Volumes
 * table and the resource path list, so all three must keep the same order and length (26 each). A
 * lazily created singleton on the main camera owns the clip cache and a per-sound playing flag.
 * Each Play or Loop call checks the enable flag, returns if that sound's flag is still set, loads
 * the clip on first use, plays it and sets the flag. Update counts the flags down. AudioButton
 * toggles the enable flags, which are saved to PlayerPrefs.
 */
using System;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public enum SFX
	{
		MENU_EXPLOSION,
		BUTTON_CLICK,
		FIRE_BASIC,
		FIRE_FRONT,
		FIRE_FLAK,
		FIRE_LASER,
		FIRE_HEAVY,
		FIRE_MISSILE,
		EXPLOSION_AIR,
		MENU_MOVE,
		UNLOCK_WEAPON,
		PLAYER_DAMAGE,
		WEAPON_SWITCH,
		ENERGY_CHARGED,
		GAME_MUSIC,
		MENU_MUSIC,
		GARAGE_MUSIC_1,
		GARAGE_MUSIC_2,
		GARAGE_MUSIC_3,
		LEVEL_COMPLETE,
		VICTORY_MUSIC,
		LASER,
		CARGO_PICKUP,
		SCRAP,
		WIPE_TEXT,
		ENGINE
	}

	/// <summary>
	/// Default volume per SFX, matched by index; for example BUTTON_CLICK (index 1) plays at 0.5
	/// and LASER (index 21) at 0.85.
	/// </summary>
	public static float[] Volumes = new float[]
	{
		0.5f,
		0.5f,
		0.15f,
		0.5f,
		0.5f,
		0.65f,
		0.5f,
		0.65f,
		0.35f,
		0.5f,
		0.5f,
		0.5f,
		0.5f,
		0.5f,
		0.75f,
		0.65f,
		0.5f,
		0.5f,
		0.5f,
		0.5f,
		0.5f,
		0.85f,
		0.5f,
		0.5f,
		0.35f,
		0.5f
	};

	/// <summary>
	/// Both flags start false, so every call stays silent until LoadAudioSettings reads the saved
	/// values.
	/// </summary>
	public static bool soundEnabled = false;

	public static bool musicEnabled = false;

	/// <summary>
	/// Must be assigned from outside this class before Loop(SFX) or the music toggle runs, or those
	/// calls throw.
	/// </summary>
	public static AudioSource musicSource;

	/// <summary>
	/// Holds the music volume while music is muted, so unmuting can restore it.
	/// </summary>
	public static float musicVolume = 0f;

	/// <summary>
	/// Paths for Resources.Load, in the same order as SFX.
	/// </summary>
	private static string[] soundList = new string[]
	{
		"Sfx/Explosion_menu_1",
		"Sfx/Bleep",
		"Sfx/gun_loop",
		"Sfx/Gun3_Tank3",
		"Sfx/TankTurret_Flak_1",
		"Sfx/TankTurret_Laser_loop2",
		"Sfx/Heavy_Cannon",
		"Sfx/Impact_3",
		"Sfx/Explosion_Short_1",
		"Sfx/Wipe_text_2",
		"Sfx/Mechanical_Long",
		"Sfx/Damage",
		"Sfx/Mechanical_2",
		"Sfx/Lounch_Missile_1",
		"Sfx/GameMusicScrapTank",
		"Sfx/MenuMusicScrapTank",
		"Sfx/GarageLoop_1",
		"Sfx/GarageLoop_2",
		"Sfx/GarageLoop_3",
		"Sfx/Extra_2",
		"Sfx/You_win_1",
		"Sfx/Laser_loop_fast",
		"Sfx/Unlock_dry",
		"Sfx/insertcoin",
		"Sfx/Wipe_Text",
		"Sfx/player_startup_sound"
	};

	private static AudioManager _singleton = null;

	/// <summary>
	/// Time left per sound before its playing flag clears, counted down in Update.
	/// </summary>
	private float[] playTime;

	/// <summary>
	/// While a sound's flag is set, further requests for that same SFX return without playing.
	/// </summary>
	private bool[] playing;

	/// <summary>
	/// Clip cache per SFX; an empty slot is filled by Resources.Load on first use.
	/// </summary>
	private AudioClip[] soundArray;

	public static AudioManager singleton
	{
		get
		{
			// The first access builds a GameObject with this component and an AudioSource,
			// attaches it to the main camera at the camera's position, then allocates the arrays;
			// clips are preloaded only when the loaded scene is named "Game" and otherwise load on
			// demand. Camera.main must exist at that point.
			if (AudioManager._singleton == null)
			{
				AudioManager._singleton = new GameObject("AudioManager", new Type[]
				{
					typeof(AudioManager),
					typeof(AudioSource)
				})
				{
					transform = 
					{
						parent = Camera.main.transform,
						position = Camera.main.transform.position
					}
				}.GetComponent<AudioManager>();
				AudioManager.Initialize(Application.loadedLevelName == "Game");
			}
			return AudioManager._singleton;
		}
	}

	/// <summary>
	/// Requires _singleton to be set already; calling it again reallocates every array, dropping
	/// cached clips and clearing all playing flags.
	/// </summary>
	public static void Initialize(bool shouldLoad)
	{
		AudioManager._singleton.soundArray = new AudioClip[AudioManager.soundList.Length];
		AudioManager._singleton.playTime = new float[AudioManager.soundList.Length];
		AudioManager._singleton.playing = new bool[AudioManager.soundList.Length];
		if (shouldLoad)
		{
			for (int i = 0; i < AudioManager.soundList.Length; i++)
			{
				AudioManager._singleton.soundArray[i] = (Resources.Load(AudioManager.soundList[i]) as AudioClip);
			}
		}
	}

	private void OnDestroy()
	{
		for (int i = 0; i < this.soundArray.Length; i++)
		{
			this.soundArray[i] = null;
		}
	}

	/// <summary>
	/// Real-time clock values, so the countdown keeps running even when Time.timeScale is zero.
	/// </summary>
	private static float deltaTime = 0f;

	private static float totalTime = 0f;

	private void Update()
	{
		// On the first frame totalTime is 0, so deltaTime covers all the time since startup; after
		// that it covers one frame.
		AudioManager.deltaTime = Time.realtimeSinceStartup - AudioManager.totalTime;
		// Skipped until Initialize has allocated the arrays.
		if (this.playing != null)
		{
			for (int i = 0; i < this.playing.Length; i++)
			{
				if (this.playing[i])
				{
					if ((this.playTime[i] -= AudioManager.deltaTime) <= 0f)
					{
						this.playing[i] = false;
					}
				}
			}
		}
		AudioManager.totalTime = Time.realtimeSinceStartup;
	}

	/// <summary>
	/// A volume of -1 selects the table value: Play(FIRE_FLAK, -1) plays at 0.5, Play(FIRE_FLAK,
	/// 0.2f) at 0.2. Playing on the singleton's single AudioSource replaces whatever clip that
	/// source was playing.
	/// </summary>
	public static void Play(AudioManager.SFX soundIndex, float volume)
	{
		if (!AudioManager.soundEnabled)
		{
			return;
		}
		if (AudioManager.singleton.playing[(int)soundIndex])
		{
			return;
		}
		// UnityEngine.Object converts to false for a null or destroyed clip, which triggers the
		// lazy load.
		if (!AudioManager.singleton.soundArray[(int)soundIndex])
		{
			AudioManager.singleton.soundArray[(int)soundIndex] = (Resources.Load(AudioManager.soundList[(int)soundIndex]) as AudioClip);
		}
		AudioManager.singleton.audio.volume = ((volume != -1f) ? volume : AudioManager.Volumes[(int)soundIndex]);
		AudioManager.singleton.audio.loop = false;
		AudioManager.singleton.audio.clip = AudioManager.singleton.soundArray[(int)soundIndex];
		AudioManager.singleton.audio.Play();
		AudioManager.singleton.playing[(int)soundIndex] = true;
		AudioManager.singleton.playTime[(int)soundIndex] = AudioManager.singleton.soundArray[(int)soundIndex].length * -0.5f;
	}

	public static void Play(AudioManager.SFX soundIndex)
	{
		if (!AudioManager.soundEnabled)
		{
			return;
		}
		if (AudioManager.singleton.playing[(int)soundIndex])
		{
			return;
		}
		if (!AudioManager.singleton.soundArray[(int)soundIndex])
		{
			AudioManager.singleton.soundArray[(int)soundIndex] = (Resources.Load(AudioManager.soundList[(int)soundIndex]) as AudioClip);
		}
		AudioManager.singleton.audio.volume = AudioManager.Volumes[(int)soundIndex];
		AudioManager.singleton.audio.loop = false;
		AudioManager.singleton.audio.clip = AudioManager.singleton.soundArray[(int)soundIndex];
		AudioManager.singleton.audio.Play();
		AudioManager.singleton.playing[(int)soundIndex] = true;
		AudioManager.singleton.playTime[(int)soundIndex] = AudioManager.singleton.soundArray[(int)soundIndex].length * -0.5f;
	}

	/// <summary>
	/// The music path is gated by musicEnabled rather than soundEnabled and loops on the shared
	/// musicSource.
	/// </summary>
	public static void Loop(AudioManager.SFX soundIndex)
	{
		if (!AudioManager.musicEnabled)
		{
			return;
		}
		if (AudioManager.singleton.playing[(int)soundIndex])
		{
			return;
		}
		if (!AudioManager.singleton.soundArray[(int)soundIndex])
		{
			AudioManager.singleton.soundArray[(int)soundIndex] = (Resources.Load(AudioManager.soundList[(int)soundIndex]) as AudioClip);
		}
		AudioManager.musicSource.loop = true;
		AudioManager.musicSource.volume = AudioManager.Volumes[(int)soundIndex];
		AudioManager.musicSource.clip = AudioManager.singleton.soundArray[(int)soundIndex];
		AudioManager.musicSource.Play();
		AudioManager.singleton.playing[(int)soundIndex] = true;
		AudioManager.singleton.playTime[(int)soundIndex] = AudioManager.singleton.soundArray[(int)soundIndex].length * -0.5f;
	}

	/// <summary>
	/// Loops an effect on a source the caller owns, gated by soundEnabled; unlike the PlayOneShot
	/// variant it does not check audio for null.
	/// </summary>
	public static void Loop(AudioSource audio, AudioManager.SFX soundIndex)
	{
		if (!AudioManager.soundEnabled)
		{
			return;
		}
		if (AudioManager.singleton.playing[(int)soundIndex])
		{
			return;
		}
		if (!AudioManager.singleton.soundArray[(int)soundIndex])
		{
			AudioManager.singleton.soundArray[(int)soundIndex] = (Resources.Load(AudioManager.soundList[(int)soundIndex]) as AudioClip);
		}
		audio.loop = true;
		audio.volume = AudioManager.Volumes[(int)soundIndex];
		audio.clip = AudioManager.singleton.soundArray[(int)soundIndex];
		audio.Play();
		AudioManager.singleton.playing[(int)soundIndex] = true;
		AudioManager.singleton.playTime[(int)soundIndex] = AudioManager.singleton.soundArray[(int)soundIndex].length * -0.5f;
	}

	/// <summary>
	/// PlayOneShot lets this clip overlap other clips on the same source; a null source just
	/// returns.
	/// </summary>
	public static void Play(AudioSource audio, AudioManager.SFX soundIndex)
	{
		if (!AudioManager.soundEnabled || audio == null)
		{
			return;
		}
		if (AudioManager.singleton.playing[(int)soundIndex])
		{
			return;
		}
		if (!AudioManager.singleton.soundArray[(int)soundIndex])
		{
			AudioManager.singleton.soundArray[(int)soundIndex] = (Resources.Load(AudioManager.soundList[(int)soundIndex]) as AudioClip);
		}
		audio.loop = false;
		audio.volume = AudioManager.Volumes[(int)soundIndex];
		audio.PlayOneShot(AudioManager.singleton.soundArray[(int)soundIndex]);
		AudioManager.singleton.playing[(int)soundIndex] = true;
		AudioManager.singleton.playTime[(int)soundIndex] = AudioManager.singleton.soundArray[(int)soundIndex].length * -0.5f;
	}

	/// <summary>
	/// Returns the cached clip, loading it if needed, whatever the enable flags say; the result is
	/// null if the resource failed to load.
	/// </summary>
	public static AudioClip GetClip(AudioManager.SFX index)
	{
		if (!AudioManager.singleton.soundArray[(int)index])
		{
			AudioManager.singleton.soundArray[(int)index] = (Resources.Load(AudioManager.soundList[(int)index]) as AudioClip);
		}
		return AudioManager.singleton.soundArray[(int)index];
	}

	/// <summary>
	/// Flips the chosen flag and saves it as 1 or 0 under "SFX" or "Music"; the sound case also
	/// passes the new state to Vungle.
	/// </summary>
	public static void AudioButtonClick(AudioButtonType buttonType)
	{
		switch (buttonType)
		{
		case AudioButtonType.sound:
			AudioManager.soundEnabled = !AudioManager.soundEnabled;
			PlayerPrefs.SetInt("SFX", (!AudioManager.soundEnabled) ? 0 : 1);
			Vungle.setSoundEnabled(AudioManager.soundEnabled);
			break;
		case AudioButtonType.music:
			AudioManager.musicEnabled = !AudioManager.musicEnabled;
			PlayerPrefs.SetInt("Music", (!AudioManager.musicEnabled) ? 0 : 1);
			// Muting saves the current volume first: at 0.65, muting stores 0.65 and sets 0, and
			// unmuting sets 0.65 back. The source keeps playing at zero volume rather than
			// stopping.
			if (!AudioManager.musicEnabled)
			{
				AudioManager.musicVolume = AudioManager.musicSource.volume;
			}
			AudioManager.musicSource.volume = ((!AudioManager.musicEnabled) ? 0f : AudioManager.musicVolume);
			break;
		}
	}

	public static void LoadAudioSettings()
	{
		// A missing key defaults to 1, so a first run starts with both sound and music on.
		AudioManager.soundEnabled = PlayerPrefs.GetInt("SFX", 1) == 1;
		AudioManager.musicEnabled = PlayerPrefs.GetInt("Music", 1) == 1;
		Vungle.setSoundEnabled(AudioManager.soundEnabled);
	}
}
