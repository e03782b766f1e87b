using UnityEngine;

/// <summary>
/// Component for Objects that handle shop icon logic.
/// </summary>
public class ShopIconObject : MonoBehaviour
{
    /// <summary>
    /// ShopIcon type of this object
    /// </summary>
    public ShopIcon iconType;
}
