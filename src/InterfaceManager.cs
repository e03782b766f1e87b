/*
 * Runs the in-game HUD: OnActivate builds the hitpoint icons, looks up the NGUI labels and
 * buttons, places the side buttons from the saved layout, and spawns the ammo bars and the scrap
 * symbol. OnUpdate then spins and pulses the scrap symbol, ticks the special ammo bar, refreshes
 * the score label when the score changes, and pauses on gamepad B. The remaining public methods
 * are event hooks that refresh one piece of that state. OnActivate has to run first, because every
 * other method uses objects it creates or finds. Health, scrap, weapon levels and score are read
 * from GlobalVars and Managers rather than stored here.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Pairs a popup's text with whether it closes on its own; queuedMessages holds these and
/// OnDeactivate empties it.
/// </summary>
public struct PopupMessageData
{
    public string text;
    public bool dismissesAutomatically;

    public PopupMessageData(string t, bool autoDismiss)
    {
        text = t;
        dismissesAutomatically = autoDismiss;
    }
}

public class InterfaceManager : MonoBehaviour 
{
    /// <summary>
    /// Horizontal step in NGUI units. The side buttons sit at odd multiples of it in from half the
    /// screen width, and the pause button sits one step in.
    /// </summary>
    private const float _gameplayButtonsOffset = 80;
    /// <summary>
    /// Path prefix for every GameObject.Find in OnActivate. Renaming or moving a node under the
    /// anchor makes that Find return null, and the chained GetComponent then throws.
    /// </summary>
    private const string _NGUIPanel = "UI Root (2D)/Camera/Anchor/";

    public Controls controlsScript;
    public GameplayButton[] gameplayButtons;

    /// <summary>
    /// Layout sign read from PlayerPrefs, used as 1 or -1 to mirror the two side buttons across the
    /// centre; the pause screen label treats -1 as left and any other value as right.
    /// </summary>
    private int _controlsPosition;
    private GameObject _controlsParent;
    private GameObject _pauseScreenParent;
    private UILabel _currentScrapLabel;
    private UILabel _currentScoreLabel;
    private UILabel _controlsLayoutLabel;
    private PopupMessage _popupMessageScript;

    public GameObject dPad;
    PlayerCombat playerVehicle;
    GameObject textObject;
    GameObject scoreObject;
    GameObject currentScoreTitle;
    GameObject highScoreTitle;
    GameObject scoreValue;
    GameObject highScoreValue;
    GameObject scrapSymbol;
    GameObject pauseButton;
    GameObject tutorialFrontCannon;

    /// <summary>
    /// Score seen on the previous OnUpdate, so the label is rewritten only when
    /// Managers.Score.currentScore changes.
    /// </summary>
    float lastScore;

    public List<PopupMessageData> queuedMessages = new List<PopupMessageData>();
    public AmmoBar ammoBar;

    /// <summary>
    /// Scrap pulse state: scrapSymbolScaling is true while a pulse runs, and scrapSymbolExpanding
    /// tells whether it is in the growing or the shrinking half.
    /// </summary>
    bool scrapSymbolScaling;
    bool scrapSymbolExpanding;

    public AmmoBarCannon ammoBarCannon;

    public bool dPadTutorialActive;
    public bool specialTutorialActive;
    public bool heavyTutorialActive;
    public bool switchTutorialActive;
    public bool frontTutorialActive;

    GameObject specialWeaponObject;
    GameObject weaponSwitchObject;
    GameObject frontCannonObject;
    
    /// <summary>
    /// Green icons, one per maximum hitpoint. The yellow list holds only the first two slots, and
    /// the single red icon covers the first slot.
    /// </summary>
    List<GameObject> healthObjectGreen;
    List<GameObject> healthObjectYellow;
    GameObject healthObjectRed;

    Material energyBarBlueMaterial;
    Renderer energyBarBlueRenderer;

    Material dPadMaterial;
    Renderer dPadRenderer;
    Material specialMaterial;
    Renderer specialRenderer;
    Material cannonMaterial;
    Renderer cannonRenderer;
    Material heavyMaterial;
    Renderer heavyRenderer;
    Material switchMaterial;
    Renderer switchRenderer;

    Material tutorialMaterial;
    Renderer tutorialRenderer;

    float textPopUpTime;
    float textPopUpTimeCounter;

    public void OnActivate() 
    {
        lastScore               = 0;
        scrapSymbolScaling      = false;
        scrapSymbolExpanding    = false;
        _controlsPosition       = PlayerPrefs.GetInt("controls_layout");
        dPadTutorialActive      = false;
        specialTutorialActive   = false;
        heavyTutorialActive     = false;
        switchTutorialActive    = false;
        frontTutorialActive     = false;

        healthObjectGreen       = new List<GameObject>();
        healthObjectYellow      = new List<GameObject>();

        // Icon 0 is the wide first piece at x 10, and icon n sits at 16 + 30n. With 4 max
        // hitpoints, greens go at 10, 46, 76 and 106, yellows at 10 and 46, and red at 10. All
        // icons are parented to the main camera at z -30.
        float healthFirstX      = 10;
        float healthFirstY      = 750;
        for (var index = 0; index < GlobalVars.maxPlayerHitpoints[GlobalVars.itemLevel[ItemType.Hull]]; index++)
        {
            GameObject newObject;

            if (index > 0)
            {
                newObject = Instantiate(Resources.Load("Interface/Health 2 Green"), new Vector3(healthFirstX + 6 + (index * 30.0f), healthFirstY, -30), Quaternion.identity) as GameObject;
                newObject.transform.parent = Camera.main.transform;
                healthObjectGreen.Add(newObject);
                
                // Only slot 1 gets a second yellow, so a yellow display never has more than two
                // pieces.
                if (index == 1)
                {
                    newObject = Instantiate(Resources.Load("Interface/Health 2 Yellow"), new Vector3(healthFirstX + 6 + (index * 30.0f), healthFirstY, -30), Quaternion.identity) as GameObject;
                    newObject.transform.parent = Camera.main.transform;
                    healthObjectYellow.Add(newObject);
                }
            }
            else
            {
                newObject = Instantiate(Resources.Load("Interface/Health 1 Green"), new Vector3(healthFirstX, healthFirstY, -30), Quaternion.identity) as GameObject;
                newObject.transform.parent = Camera.main.transform;
                healthObjectGreen.Add(newObject);

                newObject = Instantiate(Resources.Load("Interface/Health 1 Yellow"), new Vector3(healthFirstX, healthFirstY, -30), Quaternion.identity) as GameObject;
                newObject.transform.parent = Camera.main.transform;
                healthObjectYellow.Add(newObject);

                healthObjectRed = Instantiate(Resources.Load("Interface/Health 1 Red"), new Vector3(healthFirstX, healthFirstY, -30), Quaternion.identity) as GameObject;
                healthObjectRed.transform.parent = Camera.main.transform;
            }
        }

        // Sets the icons for the current hitpoints right away, instead of waiting for the first
        // playerHit.
        updateHealth();

        _controlsParent = GameObject.Find(_NGUIPanel + "Controls");
        _currentScrapLabel = GameObject.Find(_NGUIPanel + "Controls/Scrap/Label").GetComponent<UILabel>();
        _currentScoreLabel = GameObject.Find(_NGUIPanel + "Controls/Score").GetComponent<UILabel>();
        controlsScript = GameObject.Find(_NGUIPanel + "Controls/Aiming Pad Controller").GetComponent<Controls>();

        // Slots 0 to 2 are in-game controls and slots 3 to 5 live on the pause screen.
        // PositionGameplayButtons moves only slots 0 and 1.
        gameplayButtons = new GameplayButton[6];
        gameplayButtons[0] = GameObject.Find(_NGUIPanel + "Controls/Switch Special").GetComponent<GameplayButton>();
        // The switch button is hidden with fewer than two special weapons, and the super cannon
        // button is hidden at cannon level 0. Both stay in the array, so later positioning still
        // works on them.
        if (Managers.Gameplay.CountSpecialWeapons() < 2)
        {
            gameplayButtons[0].gameObject.SetActive(false);
        }
        gameplayButtons[1] = GameObject.Find(_NGUIPanel + "Controls/Super Cannon").GetComponent<GameplayButton>();
        if (GlobalVars.itemLevel[ItemType.Cannon] < 1)
        {
            gameplayButtons[1].gameObject.SetActive(false);
        }
        gameplayButtons[2] = GameObject.Find(_NGUIPanel + "Controls/Pause Menu").GetComponent<GameplayButton>();
        _popupMessageScript = GameObject.Find(_NGUIPanel + "Controls/Popup Message").GetComponent<PopupMessage>();
        // The pause button keeps its y and is pinned one step in from the right edge, whatever the
        // layout sign.
        gameplayButtons[2].transform.localPosition = new Vector3(GlobalVars.screenWidth / 2 - _gameplayButtonsOffset, gameplayButtons[2].transform.localPosition.y, 0);

        _pauseScreenParent = GameObject.Find(_NGUIPanel + "Pause Screen");
        gameplayButtons[3] = GameObject.Find(_NGUIPanel + "Pause Screen/Control Layout").GetComponent<GameplayButton>();
        gameplayButtons[4] = GameObject.Find(_NGUIPanel + "Pause Screen/Resume").GetComponent<GameplayButton>();
        gameplayButtons[5] = GameObject.Find(_NGUIPanel + "Pause Screen/Garage").GetComponent<GameplayButton>();
        _controlsLayoutLabel = GameObject.Find(_NGUIPanel + "Pause Screen/Controls Side").GetComponent<UILabel>();

        // Passing false applies the saved sign without flipping or saving it.
        PositionGameplayButtons(false);

        SetAmmoBar();
		// The special weapon count decides how far right the cannon bar goes (see
		// SetAmmoBarCannon).
		SetAmmoBarCannon(Managers.Gameplay.CountSpecialWeapons());

        // Starts at half scale. That exact 0.5 is the rest value the pulse logic in OnUpdate
        // checks for.
        scrapSymbol = Instantiate(Resources.Load("Interface/Scrap Symbol"), new Vector3(GlobalVars.screenWidth / 2 - 42, 740, -30), Quaternion.identity) as GameObject;
        scrapSymbol.transform.parent = Camera.main.transform;
        scrapSymbol.name            = "Scrap Symbol";
        scrapSymbol.transform.localScale    = new Vector3(0.5f,0.5f,1.0f);

        UpdateScoreLabel();
    }

    public void OnDeactivate() 
    {
        queuedMessages.Clear();
    }

    public void OnUpdate()
    {
        // Resolved lazily: Find runs every frame until the player vehicle has been found once.
        if (!playerVehicle) 
        {
            playerVehicle = GameObject.Find("Player Vehicle").GetComponent<PlayerCombat>();
        }

        if (ammoBar)
        {
            ammoBar.UpdateFunction();
        }

        scrapSymbol.transform.Rotate(0,0,-250*Time.deltaTime);
        if (scrapSymbolScaling)
        {
            // The exact float comparison holds because the resting scale is always assigned as the
            // literal 0.5f, never reached by adding steps. A new pulse can therefore only start
            // growing from rest.
            if (scrapSymbol.transform.localScale.x == 0.5f)
            {
                scrapSymbolExpanding    = true;
            }
            if (scrapSymbolExpanding)
            {
                // At 10 units per second, growing from 0.5 to the 1.0 clamp takes about 0.05 s,
                // and shrinking back takes about the same; each end is clamped so overshoot never
                // sticks.
                scrapSymbol.transform.localScale = scrapSymbol.transform.localScale + new Vector3(10*Time.deltaTime,10*Time.deltaTime,0);
                if (scrapSymbol.transform.localScale.x > 1.0f)
                {
                    scrapSymbol.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
                    scrapSymbolExpanding = false;
                }
            }
            else
            {
                scrapSymbol.transform.localScale = scrapSymbol.transform.localScale - new Vector3(10*Time.deltaTime,10*Time.deltaTime,0);
                if (scrapSymbol.transform.localScale.x < 0.5f)
                {
                    scrapSymbol.transform.localScale    = new Vector3(0.5f,0.5f,1.0f);
                    scrapSymbolScaling                  = false;
                }
            }
        }

        if (lastScore != Managers.Score.currentScore)
        {
            lastScore = Managers.Score.currentScore;
            UpdateScoreLabel();
        }

        // Pausing is tied to gameActive, so B does nothing while the game is already paused or not
        // running.
        if (Managers.Gameplay.gameActive && Managers.Controller.gamepadButtonBDown)
        {
            Managers.Gameplay.PauseGame();
        }
    }

    public void playerHit()
    {
        updateHealth();
    }

    /// <summary>
    /// Only one colour shows at a time. With 3 or more hitpoints, greens with index below the
    /// hitpoints show (4 hp of 5 gives greens 0 to 3). With exactly 2 hp, both yellows show. With 1
    /// hp, only red shows, and 0 hp shows nothing.
    /// </summary>
    private void updateHealth()
    {
        for (var index = 0; index < healthObjectGreen.Count; index++)
        {
            if (GlobalVars.playerHitpoints < 3)
            {
                healthObjectGreen[index].SetActive(false);
            }
            else
            {
                if (GlobalVars.playerHitpoints > index) 
                {
                    healthObjectGreen[index].SetActive(true);
                }
                else 
                {
                    healthObjectGreen[index].SetActive(false);
                }
            }
        }

        for (var index = 0; index < healthObjectYellow.Count; index++)
        {
            if (GlobalVars.playerHitpoints != 2)
            {
                healthObjectYellow[index].SetActive(false);
            }
            else
            {
                healthObjectYellow[index].SetActive(true);
            }
        }

        if (GlobalVars.playerHitpoints == 1)
        {
            healthObjectRed.SetActive(true);
        }
        else
        {
            healthObjectRed.SetActive(false);
        }
    }
	
	public void switchWeapon()
	{
		UpdateAmmoBar();
	}

    public void UpdateScrapLabel()
    {
        _currentScrapLabel.text = GlobalVars.scrapMetal.ToString();
    }

    public void UpdateScoreLabel()
    {
        _currentScoreLabel.text = Mathf.Round(Managers.Score.currentScore).ToString();
    }

    public void AddPauseScreen()
    {
        // Panels are swapped by position rather than deactivated: the active one sits at the
        // anchor origin, and the other is parked 1000 units up.
        _controlsParent.transform.localPosition = Vector3.up * 1000;
        _pauseScreenParent.transform.localPosition = Vector3.zero;
    }

    public void RemovePauseScreen()
    {
        _controlsParent.transform.localPosition = Vector3.zero;
        _pauseScreenParent.transform.localPosition = Vector3.up * 1000;
    }

    public void scoreScrap()
    {
        scrapSymbolScaling = true;
    }

    private Vector3 getCameraDiff()
    {
        return Camera.main.transform.position - GlobalVars.cameraStartPos;
    }

    private void SetAmmoBar()
    {
        if (GlobalVars.specialActive != ItemType.None)
        {
            // The bar exists only while a special weapon is active, so ammoBar stays null
            // otherwise and OnUpdate skips it.
            GameObject newObject        = Instantiate(Resources.Load("Shop/Ammo Bar"), new Vector3(125, GlobalVars.screenHeight - 75, -1), Quaternion.identity) as GameObject;
            ammoBar               = newObject.GetComponent<AmmoBar>();
            UpdateAmmoBar();
        }
    }

    private void UpdateAmmoBar()
    {
        ammoBar.SetIcon(GlobalVars.specialActive);
    }

	private void SetAmmoBarCannon(int weaponCounter)
	{
		// With no special weapons the cannon bar takes the left slot at x 65; otherwise it sits at
		// 245, beside the special ammo bar at 125.
		float cannonAmmoOffsetX = 65;
		if (weaponCounter > 0)
		{
			cannonAmmoOffsetX = 245;
		}

        if (GlobalVars.itemLevel[ItemType.Cannon] > 0)
		{
        	GameObject newObject	= Instantiate(Resources.Load("Shop/Ammo Bar Cannon"), new Vector3(cannonAmmoOffsetX, GlobalVars.screenHeight - 75, -1), Quaternion.identity) as GameObject;
			ammoBarCannon			= newObject.GetComponent<AmmoBarCannon>();
        	ammoBarCannon.HideIcon();
        	ammoBarCannon.UpdateFunction();
		}
	}

    /// <summary>
    /// Button i goes to x = (screenWidth/2 − 80(2i+1)) × sign. With a width of 1024 and sign 1,
    /// button 0 is at 432 and button 1 at 272; sign -1 mirrors them to -432 and -272.
    /// </summary>
    public void PositionGameplayButtons(bool swap)
    {
        if (swap)
        {
            // Flipping the sign and writing it straight back to PlayerPrefs makes the choice
            // survive the next OnActivate.
            _controlsPosition *= -1;
            PlayerPrefs.SetInt("controls_layout", _controlsPosition);
        }

        for (int index = 0; index < 2; index++)
        {
            gameplayButtons[index].transform.localPosition = new Vector3((GlobalVars.screenWidth / 2 - _gameplayButtonsOffset * (index * 2 + 1)) * _controlsPosition, gameplayButtons[index].transform.localPosition.y, 0);
        }

        if (_controlsPosition == -1)
        {
            _controlsLayoutLabel.text = "LEFT SIDE";
        }
        else
        {
            _controlsLayoutLabel.text = "RIGHT SIDE";
        }
    }

    public void DismissPopup()
    {
        // Passes true to the popup's NextPhase so the current message is advanced on request.
        _popupMessageScript.NextPhase(true);
    }
}
