// The level select level's bare scene objects and prefabs (see SceneSetup).
using UnityEngine;

public static partial class SceneSetup
{
	/// <summary>The draggable panel (its collider takes the drags) and the grid the sector items go in.</summary>
	static void LevelSelect(GameObject panel)
	{
		panel.AddComponent<UIDraggablePanel>();
		panel.AddComponent<BoxCollider>().size = new Vector3(1024f, 768f, 0f);
		Child(panel, "Grid", typeof(UIGrid));
	}

	/// <summary>A sector item holding its own title and high score labels, three phase buttons and
	/// the survival button; the locks placed on locked buttons.</summary>
	static void LevelSelectPrefabs()
	{
		const string path = "Interface/Level Select/";
		LevelSelectItem item = Prefab(path + "Level Select Item", typeof(LevelSelectItem)).GetComponent<LevelSelectItem>();
		item.title = Child(item.gameObject, "Title", typeof(UILabel)).GetComponent<UILabel>();
		item.highscore = Child(item.gameObject, "Highscore", typeof(UILabel)).GetComponent<UILabel>();
		item.smallButtons = new GameObject[3];
		for (int i = 0; i < 3; i++)
			item.smallButtons[i] = Child(item.gameObject, "Phase " + (i + 1), typeof(UIButton), typeof(BoxCollider));
		item.survivalButton = Child(item.gameObject, "Survival", typeof(UIButton), typeof(BoxCollider));
		Prefab(path + "Small Button Locked");
		Prefab(path + "Survival Button Locked");
	}
}
