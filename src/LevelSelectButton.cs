using UnityEngine;

/// <summary>
/// On a level select item's phase buttons (ids 0 to 2) and its survival button (id 3); a click
/// starts that level of the item's sector.
/// </summary>
public class LevelSelectButton : MonoBehaviour
{
    public LevelSelectItem item;
    public int buttonId;

    void OnClick()
    {
        Managers.LevelSelect.StartLevel(item.sectorId, buttonId);
    }
}
