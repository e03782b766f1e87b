// The host's side of the Unity stand-in: what the engine does around the scripts and what a
// program that plays Unity's part (the example, a test) uses to drive it: the frame loop, the hook
// that places a level's objects, registered prefabs, the screen, and the input of the coming frame.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Called after a level has loaded (its index), to place the objects its scene holds.</summary>
		public static Action<int> LevelLoaded;

		/// <summary>The build's level names by index (Application.LoadLevel(name), loadedLevelName).</summary>
		public static string[] LevelNames = new string[0];

		/// <summary>Makes the blank placeholder for a path that nothing was registered for (missing
		/// art: a sound, a material); null, or no answer, gives a blank GameObject.</summary>
		public static Func<string, Object> MissingAsset;

		public static string PrefsPath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
		public static string DataPath = Path.Combine(AppContext.BaseDirectory, "Assets");

		public static readonly List<string> OpenedUrls = new List<string>();
		/// <summary>Exceptions thrown by the scripts' messages; Unity logs them and goes on.</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();
		public static bool QuitRequested { get; internal set; }

		static Host() { Reset(); }

		/// <summary>An empty engine at level 0: no objects, prefabs, timers or input; the prefs are
		/// read again from PrefsPath when next used. The settings above stay.</summary>
		public static void Reset()
		{
			Scene.Clear();
			OpenedUrls.Clear();
			Exceptions.Clear();
			QuitRequested = false;
			PlayerPrefs.Forget();
			Time.now = 0;
			Time.frameCount = 0;
			Time.deltaTime = 1f / 60f;
			Application.loadedLevel = 0;
			Application.loadedLevelName = LevelNames.Length > 0 ? LevelNames[0] : "";
			Input.next = new Input.State();
			Input.current = new Input.State();
			Input.axes.Clear();
			Input.mouseHeld.Clear();
			Input.mousePosition = Vector3.zero;
			Input.deviceOrientation = DeviceOrientation.Unknown;
			SetScreen(1024, 768);
		}

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		/// <summary>Makes the object what Resources.Load(path) returns; a GameObject leaves the scene.</summary>
		public static void RegisterPrefab(string path, Object asset)
		{
			GameObject go = asset as GameObject;
			if (go != null) go.asset = true;
			Scene.assets[path] = asset;
		}

		/// <summary>Runs one frame.</summary>
		public static void Frame()
		{
			if (Time.frameCount > 0) Time.now += Time.deltaTime;
			Time.frameCount++;
			Input.BeginFrame();
			Scene.Frame();
			// The application has focus from its launch, as Unity tells the scripts after Start.
			if (Time.frameCount == 1) ApplicationFocus(true);
		}

		/// <summary>Runs frames until the game time has passed or the game quits.</summary>
		public static void Run(float seconds)
		{
			double end = Time.now + seconds;
			while (Time.now < end && !QuitRequested) Frame();
		}

		/// <summary>The application gains or loses focus: OnApplicationFocus goes to every active script.</summary>
		public static void ApplicationFocus(bool focus)
		{
			foreach (GameObject go in Scene.objects.ToArray())
				if (go.InScene && go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is Behaviour && ((Behaviour)c).awake) Scene.Call(c, "OnApplicationFocus", focus);
		}

		// Input of the coming frame.
		public static void KeyDown(KeyCode key) { Input.next.keysDown.Add(key); }
		public static void ButtonDown(string name) { Input.next.buttonsDown.Add(name); }
		public static void ButtonUp(string name) { Input.next.buttonsUp.Add(name); }
		public static void SetAxis(string name, float value) { Input.axes[name] = value; }
		public static void SetTouches(params Touch[] touches) { Input.next.touches = touches; }
		public static void SetDeviceOrientation(DeviceOrientation orientation) { Input.deviceOrientation = orientation; }

		public static void MouseDown(int button, Vector2 position)
		{
			Input.mousePosition = position;
			Input.next.mouseDown.Add(button);
		}

		public static void MouseUp(int button, Vector2 position)
		{
			Input.mousePosition = position;
			Input.next.mouseUp.Add(button);
		}
	}
}
