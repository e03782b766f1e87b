/*
 * Gives every other script static access to the game's manager components, through one property
 * per manager. Awake fills the cached references from components on the same GameObject, then
 * keeps that GameObject alive across scene loads. Each property returns its cached reference and
 * searches the scene with FindObjectOfType only when the cache is null. That happens if the
 * property is read before Awake has run, or if Unity has destroyed the cached object, because
 * Unity's == null is also true for destroyed objects. A property yields null if no such component
 * exists anywhere in the scene.
 */
using UnityEngine;

/// <summary>
/// When this script is added, Unity adds any listed component that the GameObject lacks, so every
/// GetComponent call in Awake finds its manager.
/// </summary>
[RequireComponent (typeof(GameplayManager))]
[RequireComponent (typeof(MainMenuManager))]
[RequireComponent (typeof(ButtonManager))]
[RequireComponent (typeof(ControllerManager))]
[RequireComponent (typeof(GameManager))]
[RequireComponent (typeof(LevelSelectManager))]
[RequireComponent (typeof(ShopManager))]
[RequireComponent (typeof(CameraManager))]
[RequireComponent (typeof(InterfaceManager))]
[RequireComponent (typeof(ScoreManager))]
[RequireComponent (typeof(SpawnManager))]
[RequireComponent (typeof(BackgroundManager))]
[RequireComponent (typeof(VictoryManager))]
public class Managers : MonoBehaviour 
{
	/// <summary>
	/// These are static so they can be reached without an instance, and every Managers object
	/// shares them, so the last one to run Awake overwrites them.
	/// </summary>
	private static GameManager _gameManager;
	private static ControllerManager _controllerManager;
	private static ButtonManager _buttonManager;
	private static MainMenuManager _mainMenuManager;
	private static ShopManager _shopManager;
	private static LevelSelectManager _levelSelectManager;
	private static GameplayManager _gameplayManager;
	private static CameraManager _cameraManager;
	private static InterfaceManager _interfaceManager;
	private static ScoreManager _scoreManager;
	private static SpawnManager _spawnManager;
	private static BackgroundManager _backgroundManager;
	private static VictoryManager _victoryManager;
	
	public static GameManager Game
	{
		get
		{
			if (_gameManager == null)
			{
				// The as cast leaves the field null when nothing is found, so the next read of the
				// property searches again.
				_gameManager = FindObjectOfType(typeof(GameManager)) as GameManager;
			}
			
			return _gameManager;
		}
	}
	
	public static ControllerManager Controller
	{
		get
		{
			if (_controllerManager == null)
			{
				_controllerManager = FindObjectOfType(typeof(ControllerManager)) as ControllerManager;
			}
			
			return _controllerManager;
		}
	}
	
	public static ButtonManager Button
	{
		get
		{
			if (_buttonManager == null)
			{
				_buttonManager = FindObjectOfType(typeof(ButtonManager)) as ButtonManager;
			}
			
			return _buttonManager;
		}
	}
	
	public static MainMenuManager MainMenu
	{
		get
		{
			if (_mainMenuManager == null)
			{
				_mainMenuManager = FindObjectOfType(typeof(MainMenuManager)) as MainMenuManager;
			}
			
			return _mainMenuManager;
		}
	}
	
	public static ShopManager Shop
	{
		get
		{
			if (_shopManager == null)
			{
				_shopManager = FindObjectOfType(typeof(ShopManager)) as ShopManager;
			}
			
			return _shopManager;
		}
	}
	
	public static LevelSelectManager LevelSelect
	{
		get
		{
			if (_levelSelectManager == null)
			{
				_levelSelectManager = FindObjectOfType(typeof(LevelSelectManager)) as LevelSelectManager;
			}
			
			return _levelSelectManager;
		}
	}
	
	public static GameplayManager Gameplay
	{
		get
		{
			if (_gameplayManager == null)
			{
				_gameplayManager = FindObjectOfType(typeof(GameplayManager)) as GameplayManager;
			}
			
			return _gameplayManager;
		}
	}
	
	public static CameraManager MainCamera
	{
		get
		{
			if (_cameraManager == null)
			{
				_cameraManager = FindObjectOfType(typeof(CameraManager)) as CameraManager;
			}
			
			return _cameraManager;
		}
	}
	
	public static InterfaceManager Interface
	{
		get
		{
			if (_interfaceManager == null)
			{
				_interfaceManager = FindObjectOfType(typeof(InterfaceManager)) as InterfaceManager;
			}
			
			return _interfaceManager;
		}
	}
	
	public static ScoreManager Score
	{
		get
		{
			if (_scoreManager == null)
			{
				_scoreManager = FindObjectOfType(typeof(ScoreManager)) as ScoreManager;
			}
			
			return _scoreManager;
		}
	}
	
	public static SpawnManager Spawn
	{
		get
		{
			if (_spawnManager == null)
			{
				_spawnManager = FindObjectOfType(typeof(SpawnManager)) as SpawnManager;
			}
			
			return _spawnManager;
		}
	}
	
	public static BackgroundManager Background
	{
		get
		{
			if (_backgroundManager == null)
			{
				_backgroundManager = FindObjectOfType(typeof(BackgroundManager)) as BackgroundManager;
			}
			
			return _backgroundManager;
		}
	}
	
	public static VictoryManager Victory
	{
		get
		{
			if (_victoryManager == null)
			{
				_victoryManager = FindObjectOfType(typeof(VictoryManager)) as VictoryManager;
			}
			
			return _victoryManager;
		}
	}
	
	void Awake()
	{	
		// The fields are filled eagerly here so that later property reads skip the scene search.
		_gameManager = GetComponent<GameManager>();
		_controllerManager = GetComponent<ControllerManager>();
		_buttonManager = GetComponent<ButtonManager>();
		_mainMenuManager = GetComponent<MainMenuManager>();
		_shopManager = GetComponent<ShopManager>();
		_levelSelectManager = GetComponent<LevelSelectManager>();
		_gameplayManager = GetComponent<GameplayManager>();
		_cameraManager = GetComponent<CameraManager>();
		_interfaceManager = GetComponent<InterfaceManager>();
		_scoreManager = GetComponent<ScoreManager>();
		_spawnManager = GetComponent<SpawnManager>();
		_backgroundManager = GetComponent<BackgroundManager>();
		_victoryManager = GetComponent<VictoryManager>();
		
		// This keeps the GameObject, and with it every cached manager component, from being
		// destroyed when a scene loads, so the static references stay valid after a scene change.
		DontDestroyOnLoad(gameObject);
	}
}
