// The level select level's bare scene objects and prefabs (see SceneSetup).
using UnityEngine;

public static partial class SceneSetup
{
	static void LevelSelect(GameObject panel)
	{
	}

	static void LevelSelectPrefabs()
	{
	}
}
