// Stand-in for Unity's engine services (Time, Input, Screen, Application, Resources, PlayerPrefs,
// Debug). Not Unity's code: written from the game's calls. Input is what the host sets for the
// coming frame; PlayerPrefs are kept in a file; levels load empty (see Host).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;

		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)now; } }
		public static int frameCount { get; internal set; }
		/// <summary>Game time, so that runs repeat exactly.</summary>
		public static float realtimeSinceStartup { get { return (float)now; } }
	}

	public enum KeyCode { None = 0, Backspace = 8, Return = 13, Escape = 27, Space = 32, T = 116, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class Input
	{
		internal class State
		{
			public HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
			public HashSet<int> mouseDown = new HashSet<int>();
			public HashSet<int> mouseUp = new HashSet<int>();
			public HashSet<string> buttonsDown = new HashSet<string>();
			public HashSet<string> buttonsUp = new HashSet<string>();
			public Touch[] touches = new Touch[0];
		}

		/// <summary>What the host set for the coming frame, and what this frame sees.</summary>
		internal static State next = new State(), current = new State();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static HashSet<int> mouseHeld = new HashSet<int>();

		public static Vector3 mousePosition { get; internal set; }
		public static DeviceOrientation deviceOrientation { get; internal set; }
		public static Touch[] touches { get { return current.touches; } }

		public static bool GetKeyDown(KeyCode key) { return current.keysDown.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return current.mouseDown.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return current.mouseUp.Contains(button); }
		public static bool GetMouseButton(int button) { return mouseHeld.Contains(button); }
		// Unity's default input settings bind the button "Fire1" to the left mouse button too.
		public static bool GetButtonDown(string buttonName) { return current.buttonsDown.Contains(buttonName) || (buttonName == "Fire1" && GetMouseButtonDown(0)); }
		public static bool GetButtonUp(string buttonName) { return current.buttonsUp.Contains(buttonName) || (buttonName == "Fire1" && GetMouseButtonUp(0)); }

		public static float GetAxis(string axisName)
		{
			float v;
			if (axisName == "Fire1" && GetMouseButton(0)) return 1f;
			return axes.TryGetValue(axisName, out v) ? v : 0f;
		}

		internal static void BeginFrame()
		{
			current = next;
			next = new State();
			foreach (int b in current.mouseDown) mouseHeld.Add(b);
			foreach (int b in current.mouseUp) mouseHeld.Remove(b);
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
		public static ScreenOrientation orientation { get; set; }
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) { }
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		public static bool isEditor { get { return false; } }
		public static string dataPath { get { return Host.DataPath; } }
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void OpenURL(string url)
		{
			Host.OpenedUrls.Add(url);
			Console.WriteLine("OpenURL: " + url);
		}

		/// <summary>Saves the prefs and ends the host's loop.</summary>
		public static void Quit()
		{
			PlayerPrefs.Save();
			Host.QuitRequested = true;
		}

		/// <summary>The level loads at the end of the frame.</summary>
		public static AsyncOperation LoadLevelAsync(int index)
		{
			Scene.levelToLoad = index;
			return Scene.levelLoad = new AsyncOperation();
		}

		public static void LoadLevel(string name)
		{
			int index = Array.IndexOf(Host.LevelNames, name);
			if (index < 0) { Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings."); return; }
			Scene.levelToLoad = index;
		}
	}

	public static class Resources
	{
		/// <summary>The object the host registered for the path, else a blank placeholder named
		/// after it (the art is not there, see Host.MissingAsset). The same path gives the same object.</summary>
		public static Object Load(string path)
		{
			Object asset;
			if (Scene.assets.TryGetValue(path, out asset)) return asset;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			asset = Host.MissingAsset != null ? Host.MissingAsset(path) : null;
			if (asset == null) asset = new GameObject(name, true);
			asset.name = name;
			return Scene.assets[path] = asset;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		// In the file each pref is [type, value]: "i" int, "f" float, "s" string.
		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(Host.PrefsPath))
					foreach (KeyValuePair<string, string[]> p in JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(Host.PrefsPath)))
						values[p.Key] = p.Value[0] == "i" ? int.Parse(p.Value[1], CultureInfo.InvariantCulture)
							: p.Value[0] == "f" ? (object)float.Parse(p.Value[1], CultureInfo.InvariantCulture) : p.Value[1];
				return values;
			}
		}

		internal static void Forget() { values = null; }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; }

		/// <summary>A key missing, or of another type, reads as the default.</summary>
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }

		/// <summary>Writes every pref to the host's file, so that a new start reads them back.</summary>
		public static void Save()
		{
			Dictionary<string, string[]> file = new Dictionary<string, string[]>();
			foreach (KeyValuePair<string, object> p in Values)
				file[p.Key] = new[] { p.Value is int ? "i" : p.Value is float ? "f" : "s", Convert.ToString(p.Value, CultureInfo.InvariantCulture) };
			File.WriteAllText(Host.PrefsPath, JsonSerializer.Serialize(file));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}
}
