// Stand-in for the Prime31 plugins the game calls: P31Prefs (prefs synced by the plugin) and the
// Google Play billing plugin (GoogleIAB, GoogleIABManager, GooglePurchase, GoogleSkuInfo). Not
// Prime31's code: a plain replacement written from the game's calls. The billing stand-in answers
// unpaid, on a later frame: a purchase fails unless a test's own call has marked that product paid.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Keeps its values through PlayerPrefs; missing keys read as 0, 0f and "".</summary>
public static class P31Prefs
{
	public static int getInt(string key) { return PlayerPrefs.GetInt(key); }
	public static float getFloat(string key) { return PlayerPrefs.GetFloat(key); }
	public static string getString(string key) { return PlayerPrefs.GetString(key); }
	public static void setInt(string key, int value) { PlayerPrefs.SetInt(key, value); }
	public static void setFloat(string key, float value) { PlayerPrefs.SetFloat(key, value); }
	public static void setString(string key, string value) { PlayerPrefs.SetString(key, value); }
	public static void removeObjectForKey(string key) { PlayerPrefs.DeleteKey(key); }
	public static bool synchronize() { PlayerPrefs.Save(); return true; }
}

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
	public string productId;
}

/// <summary>The plugin's object: the store's answers reach the game through it on a later frame,
/// as the native side's messages do, never inside the call that asked.</summary>
public class GoogleIABManager : MonoBehaviour
{
	public static event Action billingSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	static GoogleIABManager instance;
	static readonly Queue<(int frame, Action answer)> answers = new Queue<(int frame, Action answer)>();

	/// <summary>Queues an answer for the next frame; a reset engine drops those of the run before.</summary>
	static void Answer(Action answer)
	{
		if (instance == null)
		{
			answers.Clear();
			GameObject go = new GameObject("GoogleIABManager");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<GoogleIABManager>();
		}
		answers.Enqueue((Time.frameCount, answer));
	}

	void Update()
	{
		while (answers.Count > 0 && answers.Peek().frame < Time.frameCount) answers.Dequeue().answer();
	}

	internal static void Forget()
	{
		answers.Clear();
		billingSupportedEvent = null;
		queryInventorySucceededEvent = null;
		purchaseSucceededEvent = null;
		purchaseFailedEvent = null;
		consumePurchaseSucceededEvent = null;
		consumePurchaseFailedEvent = null;
	}

	internal static void BillingSupported() { Answer(() => { if (billingSupportedEvent != null) billingSupportedEvent(); }); }
	internal static void QueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { Answer(() => { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus); }); }
	internal static void PurchaseSucceeded(GooglePurchase purchase) { Answer(() => { if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase); }); }
	internal static void PurchaseFailed(string error) { Answer(() => { if (purchaseFailedEvent != null) purchaseFailedEvent(error); }); }
	internal static void ConsumePurchaseSucceeded(GooglePurchase purchase) { Answer(() => { if (consumePurchaseSucceededEvent != null) consumePurchaseSucceededEvent(purchase); }); }
	internal static void ConsumePurchaseFailed(string error) { Answer(() => { if (consumePurchaseFailedEvent != null) consumePurchaseFailedEvent(error); }); }
}

/// <summary>No store is reached: nothing is paid unless a test marks it so.</summary>
public static class GoogleIAB
{
	static readonly HashSet<string> paid = new HashSet<string>();
	static readonly List<GooglePurchase> owned = new List<GooglePurchase>();

	/// <summary>For a test only: the store will take the payment for this product once.</summary>
	public static void MarkPaidForTest(string productId) { paid.Add(productId); }

	/// <summary>For a test only: back to no payments, no purchases, no pending answers and no
	/// listeners (those of an engine the test host has reset).</summary>
	public static void ResetForTest() { paid.Clear(); owned.Clear(); GoogleIABManager.Forget(); }

	public static void init(string publicKey) { GoogleIABManager.BillingSupported(); }

	/// <summary>Answers with the owned, unconsumed purchases and a sku for each id.</summary>
	public static void queryInventory(string[] skus)
	{
		List<GoogleSkuInfo> info = new List<GoogleSkuInfo>();
		foreach (string sku in skus) info.Add(new GoogleSkuInfo { productId = sku });
		GoogleIABManager.QueryInventorySucceeded(new List<GooglePurchase>(owned), info);
	}

	public static void purchaseProduct(string productId)
	{
		if (!paid.Remove(productId))
		{
			GoogleIABManager.PurchaseFailed("Unable to buy item (response: 1:User canceled)");
			return;
		}
		GooglePurchase purchase = new GooglePurchase { productId = productId };
		owned.Add(purchase);
		GoogleIABManager.PurchaseSucceeded(purchase);
	}

	public static void consumeProduct(string productId)
	{
		GooglePurchase purchase = owned.Find(p => p.productId == productId);
		if (purchase == null)
		{
			GoogleIABManager.ConsumePurchaseFailed("Item not owned: " + productId);
			return;
		}
		owned.Remove(purchase);
		GoogleIABManager.ConsumePurchaseSucceeded(purchase);
	}
}
