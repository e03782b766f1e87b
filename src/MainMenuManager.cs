using UnityEngine;
using System.Collections.Generic;

public class MainMenuManager : MonoBehaviour
{
	private const float _creditsRollDuration = 15f;
	private const int _buttonDistance = 140;

	private GameObject _scrapSymbol;					// The rotating symbol in the background.
	private GameObject storeButton;						// Store promotion button will only be active if ShowPromotion is set to true.
	private GameObject _anchor;							// Anchor that the NGUI panels are anchored to
	private GameObject _credits;						// Credits object
	private GameObject _NGUIPanel;						// The NGUI Panel that the NGUI buttons are attached to.

	private bool _gamepadActivated;						// Whether or not the gamepad has been activated for use.
	private bool _showPromotion;						// Whether or not to show a promotion for another app.

	private Vector3[] _promotionStoreButtonPositions;	// Position of each promotional store button.

	private float[] _promotionStorePopupTime;			// Time until the promotion buttons will pop up after the main menu appears.
	private float promotionCounter;						// The timer that will be incremented until the promotion buttons pop up.

	private string[] _promotionLinks;					// The install link for each promotion.
	private string[] _promotionLinkNames;				// The names of the android bundles placed in the URLs.
	private string _promotionLinkPlatform;				// Which store's link to get.
	private string _privolixLink;						// Link to the developer's website for extra links.

	private int promotionSelected;						// Which promotion to show, indexer for _promotionStorePopupTime, _promotion[...], _promotionLinks[...], _promotionLinkNames[...]

	private string _nextAction;							// Action to perform once the timer hits 0.

	private List<GameObject> menuButtons;				// List of the NGUI Buttons so the code can easily edit them all.
	
	private float? _timer;

    /// <summary>
    /// Call from effecting the Main Menu's activation status.
    /// </summary>
    public void OnActivate()
    {
        _anchor = GameObject.Find("UI Root (2D)/Camera/Anchor");
		menuButtons = new List<GameObject>();

        promotionCounter = 0;
        _showPromotion = false;

        if (!PlayerPrefs.HasKey("controls_layout"))
			PlayerPrefs.SetInt("controls_layout", -1);

        if (!PlayerPrefs.HasKey("main_menu_started"))
        	PlayerPrefs.SetInt("main_menu_started", 3);

        if(!PlayerPrefs.HasKey("last_promotion"))
            PlayerPrefs.SetInt("last_promotion", 1);

        int lastPromotion = PlayerPrefs.GetInt("last_promotion");
        int menuDisplay = PlayerPrefs.GetInt("main_menu_started");

        if(menuDisplay == 3)
        {
            promotionSelected = lastPromotion;
            _showPromotion = true;

            lastPromotion++;
            if(lastPromotion > 1)
                lastPromotion = 0;

            PlayerPrefs.SetInt("last_promotion", lastPromotion);
        }

		// Remove any save data from the 1.1 build for the tutorials that moved.
		if (P31Prefs.getString(PlayerPrefsManager.prefsNames[PrefsName.VERSION]) != "1.2") 
		{
			P31Prefs.removeObjectForKey("local_tutorialBasic");
			P31Prefs.removeObjectForKey("local_tutorialSpecial");
			P31Prefs.removeObjectForKey("local_tutorialSwitch");
			P31Prefs.removeObjectForKey("local_tutorialHeavy");
			P31Prefs.removeObjectForKey("local_tutorialBomb");
			
			P31Prefs.setString (PlayerPrefsManager.prefsNames[PrefsName.VERSION], "1.2");
		}

        menuDisplay++;
		if (menuDisplay > 3)
			menuDisplay = 0;         
			
        PlayerPrefs.SetInt("main_menu_started", menuDisplay);

		_NGUIPanel = GameObject.Find("UI Root (2D)/Camera/Anchor/Panel");
		_privolixLink = "http://clk.studio.example/";

		// Store promotion button positions.
		_promotionStoreButtonPositions = new Vector3[2] {new Vector3(GlobalVars.screenWidth - 190, 545, 0), 
														 new Vector3(GlobalVars.screenWidth - 200, 240, 0)};
														 
		// Times until the store buttons appear.
		_promotionStorePopupTime = new float[2] {1.5f, 3f};
		// Bundle names for munch time's links.
		_promotionLinkNames = new string[2] {"munchtime", "golddiggers"};
		// Android Store.
		_promotionLinkPlatform = "googleplay";

		// Create the first menu option separately, so that the others will be spaced from it.
		CreateNGUIButton("PLAY", "OnPlayButtonClicked");
		CreateNGUIButton("GARAGE", "OnGarageButtonClicked");
		CreateNGUIButton("CREDITS", "OnCreditsButtonClicked");

        _nextAction = "main menu";
        _timer = 0.2f;

		_gamepadActivated = false;

		// Set up audio.
        AudioManager.musicSource = GameObject.Find("Audio Source").GetComponent<AudioSource>();
		AudioManager.Loop(AudioManager.SFX.MENU_MUSIC);

		// Create the selected promotion.
		GameObject promotion = null;

		if (_showPromotion)
		{
			switch (promotionSelected)
			{
				case 0:
					promotion = Instantiate(Resources.Load("Interface/Munch"), new Vector3(GlobalVars.screenWidth + 150, 400, 0), Quaternion.identity) as GameObject;
					promotion.name = "Munch Promotion";
					break;
				case 1:
					promotion = Instantiate(Resources.Load("Interface/Golddiggers Machine")) as GameObject;
					promotion.name = "Golddiggers Promotion";
					break;
			}
		}
    }

	public void OnUpdate()
	{
		// Quit the game.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}

		// Timer
		if (_timer != null)
		{
			_timer -= Time.deltaTime;

			if (_timer <= 0)
			{
				_timer = null;
				ExecuteNextAction();
			}
		}
        
		if (Input.GetMouseButtonDown (0) && _nextAction == "remove credits")
		{
            _timer = 0;
		}

		// Check Promotion
		if (_showPromotion)
		{
            promotionCounter += Time.deltaTime;

			if (promotionCounter > _promotionStorePopupTime[promotionSelected] && storeButton == null)
			{
                storeButton = Instantiate(Resources.Load("Interface/Google Play"), _promotionStoreButtonPositions[promotionSelected], Quaternion.identity) as GameObject;

                if (storeButton != null)
                {
                    storeButton.name = "Promotion Store Button";
				
					// Register the button as a clickable button.
					Managers.Button.RegisterButton(storeButton);
				}
			}
		}
		
		// Check gamepad activation.
		if (!_gamepadActivated)
		{
			if (Managers.Controller.gamepadAxisYDownUp || Input.GetKeyDown (KeyCode.DownArrow) || Input.GetKeyDown (KeyCode.UpArrow))
			{
				_gamepadActivated = true;
			}
		}
		
		if (Managers.Controller.gamepadButtonADown ||
			 Managers.Controller.gamepadButtonXDown || 
			 Input.GetKeyDown (KeyCode.Space))
        {
            Managers.Button.SetDown("back");
        }

		CheckForButtonsPressed();
	}

	/// <summary>
	/// Check for button presses.
	/// </summary>
	private void CheckForButtonsPressed()
	{
        if (Managers.Button.Down("facebook"))
        {
            Application.OpenURL("https://facebook.example/scraptank");
        }
        else if (Managers.Button.Down("twitter"))
        {
            Application.OpenURL("https://twitter.example/studio");
        }
        else if (Managers.Button.Down("munch time"))
        {     
			#if UNITY_ANDROID
			Application.OpenURL(_privolixLink + _promotionLinkPlatform + "/" + _promotionLinkNames[0]);
			#else
			Application.OpenURL(_privolixLink + _promotionLinkPlatform + "/" + _promotionLinkNames[0]);
			#endif
        }
        else if (Managers.Button.Down("sticky"))
        {
			#if UNITY_ANDROID && !AMAZON
			Application.OpenURL(_privolixLink + _promotionLinkPlatform + "/sticky");
			#else
			Application.OpenURL(_privolixLink + _promotionLinkPlatform + "/sticky");
			#endif
        }
        else if (Managers.Button.Down("Promotion Store Button"))
        {
            #if UNITY_ANDROID
			Application.OpenURL(_privolixLink + _promotionLinkPlatform + "/" + _promotionLinkNames[promotionSelected]);
			#else
			Application.OpenURL(_privolixLink + _promotionLinkPlatform + "/" + _promotionLinkNames[promotionSelected]);
			#endif
        }
	}

	/// <summary>
	/// Create a new NGUI Button.
	/// </summary>
	/// <param name="text">Text.</param>
	/// <param name="function">Function.</param>
	private void CreateNGUIButton(string text, string function)
	{
		GameObject newButton = Instantiate(Resources.Load("Menu Button"), Vector3.zero, Quaternion.identity) as GameObject;
		newButton.name = text;

		Vector3 scaleTemp = newButton.transform.localScale;
		
		newButton.transform.parent = _NGUIPanel.transform;
		newButton.transform.localPosition = Vector3.down * (600 + (_buttonDistance * menuButtons.Count));
		
		MainMenuButton mainMenuButton = newButton.GetComponent<MainMenuButton>();
		mainMenuButton.activePosition = newButton.transform.localPosition + (Vector3.up * 600);
		mainMenuButton.label.text = text;
		
		newButton.transform.localScale = scaleTemp;
					
		NGUITools.AddWidgetCollider(newButton);
		
		TweenPosition newButtonAnimation = newButton.GetComponent<TweenPosition>();
		newButtonAnimation.enabled = false;
		
		menuButtons.Add(newButton);
	}

	/// <summary>
	/// Move the NGUI Buttons up off the screen.
	/// </summary>
	private void MoveNGUIButtonsUp()
	{
		int index = 0;
		
		foreach (GameObject button in menuButtons)
		{
			TweenPosition buttonAnimation = button.GetComponent<TweenPosition>();
			button.transform.localPosition = Vector3.down * (600 + (_buttonDistance * index));
			
			buttonAnimation.to = button.GetComponent<MainMenuButton>().activePosition;
			buttonAnimation.delay = index * 0.2f;
			
			TweenPosition.Begin(button, buttonAnimation.duration, buttonAnimation.to);
			index++;
		}
	}

	/// <summary>
	/// Move the NGUI Buttons down off the screen.
	/// </summary>
	private void MoveNGUIButtonsDown()
	{
		menuButtons.Reverse();
		
		int index = 0;
		
		foreach (GameObject button in menuButtons)
		{
			TweenPosition buttonAnimation = button.GetComponent<TweenPosition>();
			button.transform.localPosition = button.GetComponent<MainMenuButton>().activePosition;

			buttonAnimation.to = Vector3.down * (600 + (_buttonDistance * index));
			buttonAnimation.delay = index * 0.2f;
			TweenPosition.Begin(button, buttonAnimation.duration, buttonAnimation.to);

			index++;
		}

		menuButtons.Reverse();
	}


	/// <summary>
	/// Called when the [PLAY] button is clicked.
	/// </summary>
	public void OnPlayButtonClicked()
	{
        _nextAction = "start game";
        _timer = 1f;

		StartButtonShake();
		AudioManager.Play(AudioManager.SFX.MENU_EXPLOSION, 0.5f);
	}

    /// <summary>
    /// Called when the [GARAGE] button is clicked.
    /// </summary>
    public void OnGarageButtonClicked()
    {
        _nextAction = "start garage";
        _timer = 1f;

		StartButtonShake();
		AudioManager.Play(AudioManager.SFX.MENU_EXPLOSION, 0.5f);
    }
    
	/// <summary>
	/// Called when the [CREDITS] button is clicked.
	/// </summary>
	public void OnCreditsButtonClicked()
	{
        AudioManager.Play(AudioManager.SFX.BUTTON_CLICK, 0.5f);
		
		_nextAction = "roll credits";
		_timer = 1f;
		
		MoveNGUIButtonsDown();
	}
	
	/// <summary>
	/// Start the game.
	/// </summary>
	private void StartGame(Scene scene)
	{
		GlobalVars.SetAllVars();
		Managers.Game.ChangeScene(scene, true);
	}

	/// <summary>
	/// Set the NGUI Buttons active or not.
	/// </summary>
	/// <param name="state">State.</param>
	public void SetButtonsActive(bool state)
	{
		foreach(GameObject button in menuButtons)
		{
			button.GetComponent<UIButton>().isEnabled = state;
		}
	}

	/// <summary>
	/// Execute timed action.
	/// </summary>
	public void ExecuteNextAction()
	{
		switch(_nextAction)
		{
            case "main menu":
                MoveNGUIButtonsUp();
                break;
			case "start game":
				AudioManager.Play(AudioManager.SFX.MENU_EXPLOSION, 0.5f);
                GlobalVars.SetAllVars();
				StartGame(Scene.selectLevel);
				break;
            case "start garage":
                AudioManager.Play(AudioManager.SFX.MENU_EXPLOSION, 0.5f);
                StartGame(Scene.shop);
                break;
			case "roll credits":
				AudioManager.Play(AudioManager.SFX.BUTTON_CLICK, 0.5f);
				RollCredits();
				break;
			case "remove credits":
				RemoveCredits();
				break;
		}
	}

	/// <summary>
	/// Roll the credits.
	/// </summary>
	private void RollCredits()
	{
		_credits = Instantiate(Resources.Load("Credits"), Vector3.zero, Quaternion.identity) as GameObject;

		Vector3 scaleTemp = _credits.transform.localScale;
		
		_credits.transform.parent = _NGUIPanel.transform;
		_credits.transform.localScale = scaleTemp;
		
		_credits.transform.localPosition = Vector3.down * 384;
		
		TweenPosition.Begin(_credits, _creditsRollDuration, Vector3.up * 2000);
		
		_nextAction = "remove credits";
		_timer = _creditsRollDuration;
	}

	/// <summary>
	/// Remove the credits.
	/// </summary>
	private void RemoveCredits()
	{
		Destroy(_credits);
		
		SetButtonsActive(true);
		MoveNGUIButtonsUp();
		
		_nextAction = string.Empty;
	}

	/// <summary>
	/// Triggers the shaking effect on buttons when one is pressed.
	/// </summary>
	private void StartButtonShake()
	{
		foreach (GameObject button in menuButtons)
		{
			MainMenuButton buttonScript = button.GetComponent<MainMenuButton>();

			buttonScript.StartShaking();
		}
	}
}
