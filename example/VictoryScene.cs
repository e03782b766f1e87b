// The victory level's bare scene objects and prefabs (see SceneSetup).
using UnityEngine;

public static partial class SceneSetup
{
	/// <summary>The audio source the victory music plays on.</summary>
	static void Victory(GameObject panel)
	{
		new GameObject("Audio Source", typeof(AudioSource));
	}

	/// <summary>The labels the victory screen places on its panel; the totals' values count up.</summary>
	static void VictoryPrefabs()
	{
		const string path = "Interface/Victory Screen/";
		foreach (string name in new[] { "Totals Name Label", "Score Name Label", "Score Value Label", "Total Scrap Label", "Bonus Scrap Label" })
			Prefab(path + name, typeof(UILabel));
		Prefab(path + "Totals Value Label", typeof(UILabel), typeof(NumberLerp));
	}
}
