// The garage level's bare scene objects and prefabs (see SceneSetup).
using UnityEngine;

public static partial class SceneSetup
{
	static void Garage(GameObject panel)
	{
	}

	static void GaragePrefabs()
	{
	}
}
