using UnityEngine;

/// <summary>
/// Survives scene loads and initializes Vungle with Android and iOS IDs on start.
/// </summary>
public class VungleController : MonoBehaviour {
	
	void Start () {
		DontDestroyOnLoad(gameObject);
		
 		Vungle.init("YOUR_ANDROID_APP_ID", "YOUR_IOS_APP_ID");
	}

}
