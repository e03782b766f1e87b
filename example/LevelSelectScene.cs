// The level select level's bare scene objects and prefabs (see SceneSetup).
using UnityEngine;

public static partial class SceneSetup
{
	/// <summary>The draggable panel (its collider takes the drags), the grid the sector items go in,
	/// and the back button to the garage, on the anchor.</summary>
	static void LevelSelect(GameObject panel)
	{
		panel.AddComponent<UIDraggablePanel>();
		panel.AddComponent<BoxCollider>().size = new Vector3(1024f, 768f, 0f);
		Child(panel, "Grid", typeof(UIGrid));
		UIButtonMessage back = Button(panel.transform.parent.gameObject, "Back", new Vector3(-400f, 300f, -1f), new Vector3(150f, 60f, 1f), typeof(UIButton)).AddComponent<UIButtonMessage>();
		back.target = Managers.LevelSelect.gameObject;
		back.functionName = "BackToGarage";
	}

	/// <summary>A sector item holding its own title and high score labels, three phase buttons side
	/// by side and the survival button below them, each starting its level; the locks placed on
	/// locked buttons.</summary>
	static void LevelSelectPrefabs()
	{
		const string path = "Interface/Level Select/";
		LevelSelectItem item = Prefab(path + "Level Select Item", typeof(LevelSelectItem)).GetComponent<LevelSelectItem>();
		item.title = Child(item.gameObject, "Title", typeof(UILabel)).GetComponent<UILabel>();
		item.highscore = Child(item.gameObject, "Highscore", typeof(UILabel)).GetComponent<UILabel>();
		item.smallButtons = new GameObject[3];
		for (int i = 0; i < 3; i++)
			item.smallButtons[i] = LevelButton(item, i, "Phase " + (i + 1), new Vector3(65f * (i - 1), -150f, -1f), new Vector3(60f, 60f, 1f));
		item.survivalButton = LevelButton(item, 3, "Survival", new Vector3(0f, -230f, -1f), new Vector3(180f, 50f, 1f));
		Prefab(path + "Small Button Locked");
		Prefab(path + "Survival Button Locked");
	}

	static GameObject LevelButton(LevelSelectItem item, int id, string name, Vector3 localPosition, Vector3 size)
	{
		LevelSelectButton button = Button(item.gameObject, name, localPosition, size, typeof(UIButton)).AddComponent<LevelSelectButton>();
		button.item = item;
		button.buttonId = id;
		return button.gameObject;
	}
}
