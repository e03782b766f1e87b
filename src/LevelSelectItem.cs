/*
 * Holds data only, with no logic: a sector id, labels and button objects for one level-select
 * entry, and a constant thumbOffsetY of 90.
 */
using UnityEngine;

public class LevelSelectItem : MonoBehaviour
{
    public int sectorId;
    public UILabel title;
    public UILabel highscore;
    public GameObject[] smallButtons;
    public UILabel[] smallButtonLabelScripts;
    public GameObject survivalButton;
    public UILabel survivalButtonLabelScript;
    public const float thumbOffsetY = 90f;
}
