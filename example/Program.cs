// The start: plays Unity's part. It loads the first scene (SceneSetup), then runs the frame loop
// until the game quits or the given seconds of game time have passed, printing each state the
// game enters and what the game itself prints.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 6f;
		SceneSetup.Boot();
		GameState shown = null;
		while (Time.time < seconds && !Host.QuitRequested)
		{
			Host.Frame();
			GameState state = Managers.Game.State;
			if (state != shown)
			{
				Console.WriteLine("{0,6:F2}s  state: {1}", Time.time, state != null ? state.GetType().Name : "none");
				shown = state;
			}
		}
		PlayerPrefs.Save();
	}
}
