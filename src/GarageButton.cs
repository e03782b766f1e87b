using UnityEngine;

/// <summary>
/// On the garage's NGUI buttons; the GameObject's name says what the button does (ShopManager's
/// GarageButtonClicked).
/// </summary>
public class GarageButton : MonoBehaviour
{
	/// <summary>
	/// Registers once the garage scene has loaded, before ShopState activates on the next update.
	/// </summary>
	private void Start()
	{
		Managers.Shop.AddButtonToDictionary(base.gameObject.name, this);
	}

	private void OnClick()
	{
		Managers.Shop.GarageButtonClicked(base.gameObject.name);
	}
}
