using UnityEngine;

/// <summary>
/// The garage's offer of free scrap for watching an advert; ShopManager writes the offer into the
/// label.
/// </summary>
public class FreeScrapPopupWindow : MonoBehaviour
{
	public UILabel uiLabel;
}
