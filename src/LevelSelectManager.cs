/*
 * Builds the level select carousel: OnActivate creates one card per sector name and fills in its
 * title, saved highscore and thumbnail, then locks the phase and survival buttons the player has
 * not reached. Each drag that ends snaps the nearest card to the anchor. StartLevel and
 * BackToGarage record the choice in GlobalVars and change scene, each at most once per activation.
 * OnDeactivate must undo the drag subscription made in OnActivate.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class LevelSelectManager : MonoBehaviour {
    
    private const string _resPath = "Interface/Level Select/";
    private UIDraggablePanel _panelScript;
    private GameObject _anchor;
    private GameObject _panel;
    private GameObject[] _sectors;

    /// <summary>
    /// The length of this array sets the number of cards built and the size of _sectors.
    /// </summary>
    private string[] sectorNames = { "DESTROYED CITY", "DARK CITY", "RUINED CITY", "COMING SOON" };
    private bool _levelLoading;

    public void OnActivate()
    {
        _anchor = GameObject.Find("UI Root (2D)/Camera/Anchor");
        _panel = GameObject.Find("UI Root (2D)/Camera/Anchor/Panel");
        _panelScript = _panel.GetComponent<UIDraggablePanel>();
        _levelLoading = false;
        // Paired with the removal in OnDeactivate; without it, repeated activations would stack
        // handlers and snap several times.
        _panelScript.onDragFinished += OnDragFinished;
        GameObject grid = GameObject.Find("UI Root (2D)/Camera/Anchor/Panel/Grid");
        _sectors = new GameObject[sectorNames.Length];

        for (int index = 0; index < sectorNames.Length; index++)
        {
            GameObject item = CreateAndParentNGUIElement("Level Select Item", grid);
            _sectors[index] = item;

            item.name = "Sector " + (index + 1);
            item.transform.localPosition = Vector3.zero;

            LevelSelectItem itemScript = item.GetComponent<LevelSelectItem>();
            itemScript.sectorId = index;
            itemScript.title.text = sectorNames[index];
            itemScript.highscore.text = PlayerPrefsManager.GetHighscore(index).ToString();

            string levelThumbFileName = "Level Thumb " + index;

            // A sector without its own thumbnail resource gets the locked image and no stars.
            if (Resources.Load(_resPath + levelThumbFileName) == null)
            {
                levelThumbFileName = "Level Thumb Locked";
            }
            else
            {
                GameObject stars = CreateAndParentNGUIElement("Stars " + (index + 1), item);
                stars.transform.localPosition = Vector3.up * 266;
            }

            GameObject levelThumb = CreateAndParentNGUIElement(levelThumbFileName, item);
            levelThumb.transform.localPosition = Vector3.up * LevelSelectItem.thumbOffsetY;

            GameObject lockedButton = null;

            // Phase number is sector × 3 + button. With phasesUnlocked at 4, sector 1 has phases
            // 3, 4 and 5, so only button 2 is locked. A button is also locked when phaseLevels has
            // no row for its phase.
            for (int i = 0; i < 3; i++)
            {
                if (GlobalVars.phasesUnlocked < index * 3 + i || GlobalVars.phaseLevels.GetLength(0) <= index * 3 + i)
                {
                    lockedButton = CreateAndParentNGUIElement("Small Button Locked", itemScript.smallButtons[i]);
                    lockedButton.transform.localPosition = Vector3.zero;

                    itemScript.smallButtons[i].GetComponent<UIButton>().isEnabled = false;
                }
            }

            // Survival opens only once phasesUnlocked reaches the sector's third phase (3 for
            // sector 0) and phaseLevels has a row for its second phase.
            if (GlobalVars.phasesUnlocked < index * 3 + 3 || GlobalVars.phaseLevels.GetLength(0) <= index * 3 + 1)
            {
                lockedButton = CreateAndParentNGUIElement("Survival Button Locked", itemScript.survivalButton);
                lockedButton.transform.localPosition = Vector3.zero;

                itemScript.survivalButton.GetComponent<UIButton>().isEnabled = false;
            }
        }

        // Runs once after all cards are parented, so the grid lays them out together.
        grid.GetComponent<UIGrid>().Reposition();
    }

    public void OnDeactivate()
    {
        _panelScript.onDragFinished -= OnDragFinished;
    }

    public void OnUpdate()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Managers.Game.ChangeScene(Scene.shop, true);
        }
    }

    /// <summary>
    /// Picks the card whose world position is closest to the anchor and tweens the panel for 0.1 s
    /// toward the anchor position minus that card's grid offset, centring it.
    /// </summary>
    private void OnDragFinished()
    {
        Dictionary<GameObject, float> sectorDistances = new Dictionary<GameObject, float>();

        for (int index = 0; index < _sectors.Length; index++)
        {
            sectorDistances.Add(_sectors[index], Vector3.Distance(_sectors[index].transform.position, _anchor.transform.position));
        }

        // Uses a strict less-than, so on a tie the earlier sector wins.
        GameObject closestItem = sectorDistances.Aggregate((min, curr) => curr.Value < min.Value ? curr : min).Key;

        TweenPosition.Begin(_panel, 0.1f, _anchor.transform.position - closestItem.transform.localPosition);
    }

    public void StartLevel(int sectorId, int buttonId)
    {
        // Guarded by _levelLoading, so repeated taps during the scene change cannot start a second
        // load.
        if (!_levelLoading)
        {
            // Buttons 0 to 2 map to phase sector × 3 + button; sector 2, button 1 gives phase 7.
            // Button 3 clears activePhase to null, and higher ids leave it unchanged.
            if (buttonId < 3) { GlobalVars.activePhase = sectorId * 3 + buttonId; }
            else if (buttonId == 3) { GlobalVars.activePhase = null; }

            GlobalVars.activeSector = sectorId;
            _levelLoading = true;
            Managers.Game.ChangeScene(Scene.gameplay, true);
        }
    }

    public void BackToGarage()
    {
        if (!_levelLoading)
        {
            _levelLoading = true;
            Managers.Game.ChangeScene(Scene.shop, true);
        }
    }

    /// <summary>
    /// The prefab's local scale is saved before parenting and put back afterwards, because
    /// reparenting keeps the world transform and would otherwise rescale the element under a scaled
    /// NGUI parent.
    /// </summary>
    private GameObject CreateAndParentNGUIElement(string resource, GameObject parentObj)
    {
        GameObject output = Instantiate(Resources.Load(_resPath + resource)) as GameObject;

        Vector3 outputDefaultScale = output.transform.localScale;

        output.transform.parent = parentObj.transform;

        output.transform.localScale = outputDefaultScale;

        return output;
    }
}
