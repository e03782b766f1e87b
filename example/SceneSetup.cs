// The host's side of the game's scenes. Scenes and prefabs are not in the project: this places the
// bare objects that the scripts look up in each level, and registers the bare prefabs they load,
// through the Unity stand-in's host calls. The example and the tests start the game through it.
using System;
using UnityEngine;

public static partial class SceneSetup
{
	/// <summary>The build's levels, by the indices of the game's Scene enum.</summary>
	public static readonly string[] LevelNames = { "Startup", "Menu", "Garage", "Level Select", "Game", "Victory" };

	/// <summary>Loads the first scene: the root with the managers, Constants (its tuning in
	/// TuningScene) and the screen states, the main camera, the title logo, the GameCenter and the
	/// adverts' objects. Each level then holds a main camera, the UI root with its camera, anchor
	/// and panel, the gamepad's object, and its own objects (PlaceLevel).</summary>
	public static GameObject Boot()
	{
		Host.Reset();
		Host.LevelNames = LevelNames;
		Host.MissingAsset = Placeholder;
		Host.LevelLoaded = PlaceLevel;
		RegisterPrefabs();
		MainCamera();
		new GameObject("GameCenter", typeof(GameCenter));
		new GameObject("Adverts", typeof(VungleController), typeof(ChartboostController));
		// GameManager first: the states it updates read ControllerManager's one-frame gamepad flags
		// before ControllerManager's own Update clears them. The root is built inactive, so its
		// scripts wake with the scene's values on them, as a loaded scene's do.
		GameObject root = new GameObject("Game");
		root.SetActive(false);
		foreach (Type t in new[] { typeof(GameManager), typeof(Managers), typeof(Constants), typeof(StartupState), typeof(MainMenuState),
			typeof(ShopState), typeof(LevelSelectState), typeof(GameplayState), typeof(VictoryState) })
			root.AddComponent(t);
		Tuning(root);
		root.GetComponent<StartupState>().leader = new GameObject("Leader Logo", typeof(MeshRenderer)).GetComponent<MeshRenderer>();
		root.SetActive(true);
		return root;
	}

	/// <summary>Sounds and materials that are not there are blank ones; anything else a blank object.</summary>
	static UnityEngine.Object Placeholder(string path)
	{
		if (path.StartsWith("Sfx/")) return new AudioClip();
		if (path.StartsWith("Materials/")) return new Material();
		return null;
	}

	static void PlaceLevel(int level)
	{
		MainCamera();
		GameObject anchor = Child(Child(new GameObject("UI Root (2D)"), "Camera", typeof(Camera), typeof(UICamera)), "Anchor");
		anchor.transform.parent.parent.localScale = Vector3.one * (2f / Screen.height);
		anchor.transform.parent.GetComponent<Camera>().orthographicSize = 1f;
		GameObject panel = Child(anchor, "Panel");
		new GameObject("GDevice", typeof(GDeviceHandler));
		switch ((Scene)level)
		{
			case Scene.menu: Menu(panel); break;
			case Scene.shop: Garage(panel); break;
			case Scene.selectLevel: LevelSelect(panel); break;
			case Scene.gameplay: Gameplay(panel); break;
			case Scene.victory: Victory(panel); break;
		}
	}

	static void Menu(GameObject panel)
	{
		new GameObject("Audio Source", typeof(AudioSource));
		AudioButton(panel, AudioButtonType.sound, -300f);
		AudioButton(panel, AudioButtonType.music, -300f);
	}

	/// <summary>The main camera: orthographic, 768 units high, so the game's screen is 1024 x 768.</summary>
	public static Camera MainCamera()
	{
		GameObject go = new GameObject("Main Camera", typeof(Camera), typeof(AudioSource));
		go.tag = "MainCamera";
		go.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, -400f);
		go.GetComponent<Camera>().orthographicSize = Screen.height / 2f;
		return go.GetComponent<Camera>();
	}

	static void AudioButton(GameObject panel, AudioButtonType type, float y)
	{
		GameObject button = Child(panel, type + " Button", typeof(AudioButton));
		button.GetComponent<AudioButton>().audioButtonType = type;
		button.transform.localPosition = new Vector3(0f, y, 0f);
		Child(button, "On", typeof(UISprite)).transform.localScale = new Vector3(80f, 80f, 1f);
		Child(button, "Off", typeof(UISprite)).transform.localScale = new Vector3(80f, 80f, 1f);
		NGUITools.AddWidgetCollider(button);
	}

	static void RegisterPrefabs()
	{
		GameObject menuButton = Prefab("Menu Button", typeof(MainMenuButton), typeof(TweenPosition), typeof(UIButton));
		GameObject label = Child(menuButton, "Label", typeof(UILabel));
		label.transform.localScale = new Vector3(300f, 80f, 1f);
		menuButton.GetComponent<MainMenuButton>().label = label.GetComponent<UILabel>();
		menuButton.GetComponent<TweenPosition>().duration = 0.5f;
		// The promotion's store button: ButtonManager finds it by a main camera raycast on its collider.
		Prefab("Interface/Google Play", typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(200f, 70f, 0f);

		GaragePrefabs();
		LevelSelectPrefabs();
		GameplayPrefabs();
		VictoryPrefabs();

		Prefab("Terrain/Tile Ground Barren", typeof(GroundRect)).GetComponent<GroundRect>().color = GroundRect.GroundColor.Barren;
		Prefab("Terrain/Tile Ground Night", typeof(GroundRect)).GetComponent<GroundRect>().color = GroundRect.GroundColor.Night;
		Prefab("Terrain/Tile Ground Powerplant", typeof(GroundRect)).GetComponent<GroundRect>().color = GroundRect.GroundColor.Powerplant;
		// Each background object shows one of its children, picked at random.
		foreach (string name in new[] { "Grass", "Rock", "HillFront", "HillBack", "BigRock", "Building", "City", "Cloud", "DarkCloud",
			"NightGrass", "NightStone", "NightBuilding", "NightClockwork", "NightCloud", "NightDarkCloud",
			"PowerplantRock", "PowerplantBuilding", "PowerplantCoolerFront", "PowerplantCoolerBack", "PowerplantCloud" })
		{
			GameObject background = Prefab("Terrain/Background/" + name);
			for (int i = 1; i <= 3; i++) Child(background, name + " " + i);
		}

		Prefab("Interface/Text Sprite", typeof(TextSprite));
		Prefab("Interface/Font Default Characther", typeof(FontRect));
	}

	/// <summary>Registers a bare prefab for the path, holding these components.</summary>
	public static GameObject Prefab(string path, params Type[] components)
	{
		GameObject go = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
		Host.RegisterPrefab(path, go);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	/// <summary>A button holding these components, with a background sprite of the given size and a
	/// collider the size of its sprite.</summary>
	public static GameObject Button(GameObject parent, string name, Vector3 localPosition, Vector3 size, params Type[] components)
	{
		GameObject button = Child(parent, name, components);
		Child(button, "Background", typeof(UISprite)).transform.localScale = size;
		NGUITools.AddWidgetCollider(button);
		button.transform.localPosition = localPosition;
		return button;
	}

	/// <summary>A child object holding these components, at its parent's origin and scale.</summary>
	public static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}
}
