// The victory level's bare scene objects and prefabs (see SceneSetup).
using UnityEngine;

public static partial class SceneSetup
{
	static void Victory(GameObject panel)
	{
	}

	static void VictoryPrefabs()
	{
	}
}
