/*
 * Runs the game as a state machine over GameState components found on this object or its children,
 * and switches state when a scene load finishes. ChangeScene can show a loading screen, then
 * starts LoadScene, which records the target scene and loads its build index asynchronously. On
 * each Update, SetNextGameState compares the loaded level with that target. Once they match, it
 * activates the state for that scene and clears the target; otherwise the current state's OnUpdate
 * runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    #region Scene
    Scene _targetScene = Scene.none;
    bool _isLoading = false;
    #endregion

    #region State
    GameState currentState;
    #endregion

    public GameState State { get { return currentState; } }

    #region State - Function
    public void SetState(System.Type newStateType)
    {
        // shutdown the current state
        if (currentState != null)
        {
            currentState.OnDeactivate();
        }

        // convert the type specification into an actual class
        currentState = GetComponentInChildren(newStateType) as GameState;

        // boot up the new state
        if (currentState != null)
        {
            // If no component of that type is found, currentState is null and no state runs until
            // the next SetState.
            currentState.OnActivate();
        }
    }
    #endregion

    void Update()
    {
        #region Camera Orientation Update
        // Only the two landscape device orientations are copied to the screen; portrait, face-up
        // and other readings leave it unchanged.
        if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
        {
            Screen.orientation = ScreenOrientation.LandscapeLeft;
        }
        else if (Input.deviceOrientation == DeviceOrientation.LandscapeRight)
        {
            Screen.orientation = ScreenOrientation.LandscapeRight;
        }
        #endregion

        #region Scene Update
        if (SetNextGameState())
        {
            // On the Update where a state is switched, the new state's first OnUpdate waits until
            // the next frame.
            return;
        }
        #endregion

        #region State Update
        // update the current state
        if (currentState != null)
        {
            currentState.OnUpdate();
        }
        #endregion
    }

    void Start()
    {
        // boot up the initial state
        SetState(typeof(StartupState));
        // The first level is Scene.startup (0); SetNextGameState has no case for it, so
        // StartupState remains.
        _targetScene = Scene.startup;
    }

    #region Scene
    public void ChangeScene(Scene scene, bool loadScreen)
    {
        if (loadScreen)
        {   // load screen code
            if (Camera.main != null)
                Camera.main.enabled = false;

            Transform anchor = GameObject.Find("UI Root (2D)/Camera/Anchor").GetComponent<Transform>();

            foreach (Transform child in anchor)
            {
                // Every child of the anchor is moved 2000 units up, out of view, while the loading
                // background is shown.
                child.localPosition = Vector3.up * 2000;
            }

            GameObject background = Instantiate(Resources.Load("Interface/Loading/Background")) as GameObject;
            // Setting parent keeps the world scale by changing localScale, so the prefab's own
            // scale is saved and restored afterwards.
            var scale = background.transform.localScale;
            background.transform.parent = anchor;
            background.transform.localPosition = Vector3.zero;
            background.transform.localScale = scale;
        }

        StartCoroutine("LoadScene", scene);
    }

    IEnumerator LoadScene(Scene scene)
    {
        // A call while a load is running does nothing and leaves the first target in place.
        if (!_isLoading)
        {
            _isLoading = true;

            _targetScene = scene;
            AsyncOperation async = Application.LoadLevelAsync((int)scene);
            yield return async;

            _isLoading = false;
        }
    }

    protected bool SetNextGameState()
    {
        // Scene values are cast straight to build indices, so their order must match the build's
        // scene list.
        if (Application.loadedLevel != (int)_targetScene)
        {
            return false;
        }
        switch (Application.loadedLevel)
        {
            case (int)Scene.menu:
                SetState(typeof(MainMenuState));
                break;
            case (int)Scene.shop:
                SetState(typeof(ShopState));
                break;
            case (int)Scene.selectLevel:
                SetState(typeof(LevelSelectState));
                break;
            case (int)Scene.gameplay:
                SetState(typeof(GameplayState));
                break;
            case (int)Scene.victory:
                SetState(typeof(VictoryState));
                break;
            default:
                return false;
        }
        _targetScene = Scene.none;
        return true;
    }
    #endregion
}
