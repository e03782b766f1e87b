/*
 * Drives the victory screen: OnActivate resets counters and spawns decoration and music, then each
 * OnUpdate reveals one info row per popup interval, rolls the final score up through the
 * thresholds in column 0 of GlobalVars.scoreBonusScrap while adding each reached row's column 1
 * scrap, and spins two wheels. A tap skips the remaining animation by zeroing the intervals; once
 * the roll-up is done a tap, like Escape at any time, changes to the shop scene. _scoreStep and
 * the lerp fields are shared between OnUpdate and DetermineNextScoreLerp.
 */
using UnityEngine;

public class VictoryManager : MonoBehaviour {

	const float _labelEdgePos = 500f;
	const float _basePopupInterval = 1f;
	const float _baseScoreBonusInterval = .5f;
	const float _baseBonusScrapTweenDuration = .5f;

	public bool newHighScore;

	private GameObject upperWheel;
	private GameObject lowerWheel;

	private GameObject _NGUIPanel;

	private float _popupInterval;
	private float _displayTimer;
	private int _stepCounter;

	private float _scoreBonusInterval;
	/// <summary>
	/// Time into the current score segment; set negative after each segment to pause one bonus
	/// interval before the next.
	/// </summary>
	private float _scoreCounter;
	private int _scoreStep;
	private bool _scoreCompleted;
	private float _scoreIncrementer;
	private float _scoreLerpFrom;
	private float _scoreLerpTo;
	/// <summary>
	/// Speed factor so a partial final segment runs at the same score per second as a full one.
	/// </summary>
	private float _scoreLerpMod;

	bool _timeNextStep;

	private float _totalScrap;
	private float _bonusScrapTweenDuration;
	UILabel _totalScrapLabelScript;

	private GameObject scoreObj;
	private UILabel scoreScript;

	private bool _finished;

	AudioSource _audioSource;


	public void OnActivate(){

		_NGUIPanel = GameObject.Find("UI Root (2D)/Camera/Anchor/Panel");

		_popupInterval = _basePopupInterval;
		// Starting at a full interval delays the first row by one second.
		_displayTimer = _popupInterval;
		_stepCounter = 0;

		_scoreBonusInterval = _baseScoreBonusInterval;
		_scoreCounter = 0;
		_scoreStep = 0;
		_scoreCompleted = false;
		_scoreIncrementer = 0f;
		_scoreLerpFrom = 0f;
		_scoreLerpTo = 0f;
		_scoreLerpMod = 1;

		_timeNextStep = true;

		_totalScrap = GlobalVars.scrapMetal;
		_bonusScrapTweenDuration = _baseBonusScrapTweenDuration;

		_finished = false;
		_audioSource = GameObject.Find("Audio Source").GetComponent<AudioSource>();
		
		upperWheel = Instantiate(Resources.Load("Interface/Wheel"), new Vector3(GlobalVars.screenWidth, GlobalVars.screenHeight + 200, -40), Quaternion.identity) as GameObject;
		lowerWheel = Instantiate(Resources.Load("Interface/Wheel"), new Vector3(0, -200, -40), Quaternion.identity) as GameObject;
		Instantiate(Resources.Load("Particle/flamesprite"), new Vector3(GlobalVars.screenWidth/2-200, -300, -80), Quaternion.identity);

		Instantiate(Resources.Load("Interface/Transparent Screen"), new Vector3(GlobalVars.screenWidth / 2, GlobalVars.screenHeight, -60), Quaternion.identity);

		if(AudioManager.musicEnabled){
			_audioSource.audio.PlayOneShot(AudioManager.GetClip(AudioManager.SFX.VICTORY_MUSIC), 1f);
		}

		Invoke("AskForReview", 1f);
	}

	public void OnDeactivate(){
		newHighScore = false;
	}

	public void OnUpdate(){

		if(Input.GetMouseButtonDown(0))
		   {
			if(!_scoreCompleted){
				// Zeroing the intervals makes remaining rows appear one per frame, score segments
				// finish one per frame with no pause, and bonus popups are no longer created.
				_popupInterval = 0f;
				_bonusScrapTweenDuration = 0f;
				_scoreBonusInterval = 0f;
			}else{
				Managers.Game.ChangeScene(Scene.shop, true);
			}
		}

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Managers.Game.ChangeScene(Scene.shop, true);
		}

		if(!_finished)
		{
			// Runs once after the roll-up ends to write the final totals, then shows a cached
			// interstitial ad if one is ready.
			if(_scoreCompleted && _totalScrapLabelScript != null && scoreScript != null){
				_totalScrapLabelScript.text = _totalScrap.ToString();
				scoreScript.text = Managers.Score.currentScore.ToString();
				
				_finished = true;
				if(Chartboost.hasCachedInterstitial()) {
					Chartboost.showInterstitial();
				}
			}
		}

		// Clamping to _popupInterval drops the timer to zero the moment a tap zeroes the interval.
		_displayTimer = Mathf.Clamp(_displayTimer - Time.deltaTime, 0, _popupInterval);

		if(_displayTimer <= 0 && _timeNextStep){
			_timeNextStep = false;
			CheckAndCreateInfoLabels();
			// Only rows 0 to 2 set _timeNextStep again; row 3 leaves it false, so no further rows
			// are created.
			if(_timeNextStep)
			{
				_displayTimer = _popupInterval;
			}
			_stepCounter += 1;
		}
			
		if(scoreObj != null && !_scoreCompleted){
			float lerpMod = 0;
			_scoreCounter += Time.deltaTime;

			// A negative counter keeps lerpMod at 0, holding the display on the last threshold
			// during the pause. Example interval 0.5, mod 1: each segment takes 0.5 seconds after
			// a 0.5 second pause.
			if(_scoreCounter >= 0){
				if(_scoreBonusInterval != 0){
					lerpMod = (_scoreCounter * _scoreLerpMod) * (1 / _scoreBonusInterval);
				}else{
					lerpMod = 1;
				}
			}

			_scoreIncrementer = Mathf.Lerp(_scoreLerpFrom, _scoreLerpTo, lerpMod);
			
			scoreScript.text = Mathf.Floor(_scoreIncrementer).ToString();

			if(lerpMod >= 1){
				_scoreStep += 1;
				// Scrap is granted only when the segment ended exactly on a threshold, not after
				// the final partial climb to the score; after a tap the popup is skipped but the
				// scrap is still added.
				if(_scoreStep > 0 && _scoreIncrementer == GlobalVars.scoreBonusScrap[_scoreStep-1, 0])
				{
					if(_scoreBonusInterval != 0){
						CreateBonusScrapPopup(GlobalVars.scoreBonusScrap[_scoreStep-1, 1]);
					}
					_totalScrap += GlobalVars.scoreBonusScrap[_scoreStep-1, 1];
					_totalScrapLabelScript.text = _totalScrap.ToString();
				}

				DetermineNextScoreLerp();
				_scoreCounter = -_scoreBonusInterval;
			}
		}

		// The wheels spin opposite ways at 20 degrees per second.
		upperWheel.transform.Rotate(0, 0, 20*Time.deltaTime);
		lowerWheel.transform.Rotate(0, 0, -20*Time.deltaTime);
	}

	void AskForReview(){
	}

	GameObject CreateAndParentNGUIElement(string resource, GameObject parentObj){
		GameObject toReturn = Instantiate(Resources.Load("Interface/Victory Screen/" + resource)) as GameObject;
		Vector3 scale = toReturn.transform.localScale;
		// Unity keeps world scale when reparenting, so the prefab's local scale is saved and
		// restored.
		toReturn.transform.parent = parentObj.transform;

		toReturn.transform.localScale = scale;

		return toReturn;
	}

	void CheckAndCreateInfoLabels(){

		GameObject label = null;
		
		switch(_stepCounter){

		case 0:
			label = CreateAndParentNGUIElement("Totals Name Label", _NGUIPanel);
			label.GetComponent<UILabel>().text = "ENEMIES DESTROYED";
			// Name labels sit left and values right; rows step down 75 and 65 units. Example row
			// 1: name at y 225, value at y 242.
			label.transform.localPosition = new Vector3(-_labelEdgePos, 300 - 75 * _stepCounter, 0);
			
			label = CreateAndParentNGUIElement("Totals Value Label", _NGUIPanel);
			label.GetComponent<NumberLerp>().SetTargetValue(GlobalVars.finalKills);
			label.transform.localPosition = new Vector3(_labelEdgePos, 307 - 65 * _stepCounter, 0);

			_timeNextStep = true;

			break;

		case 1:
				
			label = CreateAndParentNGUIElement("Totals Name Label", _NGUIPanel);
			label.GetComponent<UILabel>().text = "SCRAP COLLECTED" + (GlobalVars.scrapDoubler ? " (x2 DOUBLER)" : string.Empty);
			label.transform.localPosition = new Vector3(-_labelEdgePos, 300 - 75 * _stepCounter, 0);

			label = CreateAndParentNGUIElement("Totals Value Label", _NGUIPanel);
			label.GetComponent<NumberLerp>().SetTargetValue(GlobalVars.scrapMetal);
			label.transform.localPosition = new Vector3(_labelEdgePos, 307 - 65 * _stepCounter, 0);

			_timeNextStep = true;

			break;

		case 2:
		
			label = CreateAndParentNGUIElement("Totals Name Label", _NGUIPanel);
			label.GetComponent<UILabel>().text = "LEVEL REACHED";
			label.transform.localPosition = new Vector3(-_labelEdgePos, 300 - 75 * _stepCounter, 0);

			label = CreateAndParentNGUIElement("Totals Value Label", _NGUIPanel);
			label.GetComponent<NumberLerp>().SetTargetValue(GlobalVars.level + 1);
			label.transform.localPosition = new Vector3(_labelEdgePos, 307 - (65 * _stepCounter), 0);

			_timeNextStep = true;

			break;

		case 3:
		
			label = CreateAndParentNGUIElement("Score Name Label", _NGUIPanel);
			label.GetComponent<UILabel>().text = newHighScore ? "NEW HIGHSCORE" : "FINAL SCORE";
			label.transform.localPosition = Vector3.up * 20;
		
			scoreObj = CreateAndParentNGUIElement("Score Value Label", _NGUIPanel);
			scoreScript = scoreObj.GetComponent<UILabel>();
			scoreObj.transform.localPosition = Vector3.down * 70;
		
			label = CreateAndParentNGUIElement("Score Name Label", _NGUIPanel);
			label.GetComponent<UILabel>().text = "TOTAL SCRAP EARNED";
			label.transform.localPosition = Vector3.down * 200;
		
			label = CreateAndParentNGUIElement("Total Scrap Label", _NGUIPanel);
			_totalScrapLabelScript = label.GetComponent<UILabel>();
			_totalScrapLabelScript.text = _totalScrap.ToString();
			label.transform.localPosition = Vector3.down * 290;
			
			// Starts the roll-up, whose segments OnUpdate then advances now that scoreObj exists.
			DetermineNextScoreLerp();
			
		break;
		}
	}

	void DetermineNextScoreLerp()
	{
		// Three cases: the score reaches the next threshold, so climb to it at full speed; it lies
		// between, so climb to the score with a speed factor of full segment span over remaining
		// span; or nothing is left, which completes the roll-up.
		if(Managers.Score.currentScore >= GlobalVars.scoreBonusScrap[_scoreStep, 0]){
			_scoreLerpTo = GlobalVars.scoreBonusScrap[_scoreStep, 0];
			_scoreLerpMod = 1;

		}else if(Managers.Score.currentScore > _scoreIncrementer){
			_scoreLerpTo = Managers.Score.currentScore;
			if(_scoreStep > 0){
				_scoreLerpMod = (GlobalVars.scoreBonusScrap[_scoreStep, 0] - GlobalVars.scoreBonusScrap[_scoreStep-1, 0])
					/ (Managers.Score.currentScore - GlobalVars.scoreBonusScrap[_scoreStep-1, 0]);
			}else{
				_scoreLerpMod = GlobalVars.scoreBonusScrap[_scoreStep, 0] / Managers.Score.currentScore;
			}
		}else{
			_scoreCompleted = true;
		}

		// Each segment starts at the previous threshold, or at 0 for the first.
		if(_scoreStep == 0){
			_scoreLerpFrom = 0f;
		}else{
			_scoreLerpFrom = GlobalVars.scoreBonusScrap[_scoreStep-1, 0];
		}
	}

	void CreateBonusScrapPopup(int number)
	{
		GameObject popup = CreateAndParentNGUIElement("Bonus Scrap Label", _NGUIPanel);
		// Appears 270 units above the total scrap label and tweens down onto it.
		popup.transform.localPosition = _totalScrapLabelScript.transform.localPosition + (Vector3.up * 270);
		popup.GetComponent<UILabel>().text = "+" + number.ToString();
		TweenPosition.Begin(popup, _bonusScrapTweenDuration, _totalScrapLabelScript.transform.localPosition);
	}

}
