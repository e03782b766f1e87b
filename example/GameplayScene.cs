// The gameplay level's bare scene objects and prefabs (see SceneSetup).
using UnityEngine;

public static partial class SceneSetup
{
	static void Gameplay(GameObject panel)
	{
	}

	static void GameplayPrefabs()
	{
	}
}
