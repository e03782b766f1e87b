// Stand-ins for the sign-in and advert services the game calls: GameCenter (achievements),
// Vungle (rewarded video adverts) and Chartboost (interstitial adverts). Not their code: plain
// replacements written from the game's calls. No service is reached: no advert is available,
// unless a test's own call makes one so.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Keeps the latest progress reported for each achievement id.</summary>
public class GameCenter : MonoBehaviour
{
	public Dictionary<string, float> achievements = new Dictionary<string, float>();

	public void ReportAchievement(string identifier, float percentComplete)
	{
		achievements[identifier] = percentComplete;
	}
}

public static class Vungle
{
	static double advertLength;

	public static bool soundEnabled = true;
	/// <summary>How often the game has started the SDK.</summary>
	public static int initCount;

	public static event Action<double, double> onAdViewedEvent;

	/// <summary>For a test only: one advert of that length (seconds) can be shown.</summary>
	public static void MakeAdvertAvailableForTest(double lengthInSeconds) { advertLength = lengthInSeconds; }

	/// <summary>For a test only: no advert and no listeners (those of an engine the host has reset).</summary>
	public static void ResetForTest() { advertLength = 0; onAdViewedEvent = null; }

	public static void init(string androidAppId, string iosAppId) { initCount++; }

	public static void setSoundEnabled(bool isEnabled) { soundEnabled = isEnabled; }

	public static bool isAdvertAvailable() { return advertLength > 0; }

	/// <summary>Shows the available advert to its end; does nothing when there is none.</summary>
	public static void displayIncentivizedAdvert(bool showCloseButtonOnIncentivized, string user)
	{
		if (advertLength <= 0) return;
		double length = advertLength;
		advertLength = 0;
		if (onAdViewedEvent != null) onAdViewedEvent(length, length);
	}
}

/// <summary>Caches nothing (no network), so no interstitial is ever shown.</summary>
public static class Chartboost
{
	/// <summary>How often the game has started the SDK.</summary>
	public static int initCount;

	public static void init(string androidAppId, string androidAppSignature, string iosAppId, string iosAppSignature, bool shouldRequestInterstitialsInFirstSession) { initCount++; }
	public static void cacheInterstitial() { }
	public static bool hasCachedInterstitial() { return false; }
	public static void showInterstitial() { }
}
