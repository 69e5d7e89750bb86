using UnityEngine;

/// <summary>
/// Custom analytics events, and whether this is the app's first run or the player's first match.
/// </summary>
public class GameAnalyticsManager {

	private const string PLAYED_BEFORE_KEY = "analyticsPlayedBefore";
	private const string MATCH_COMPLETED_KEY = "analyticsMatchCompleted";
	private static bool playingFirstTime;

	// Decided once per run: the first run is the one that finds no key yet.
	static GameAnalyticsManager() {
		playingFirstTime = !PlayerPrefs.HasKey(PLAYED_BEFORE_KEY);
		PlayerPrefs.SetInt(PLAYED_BEFORE_KEY, 1);
	}

	public static void SendCustomEvent(string name) {
		Analytics.SendEvent(name);
	}

	public static bool isUserPlayingFirstTime() {
		return playingFirstTime;
	}

	public static bool isUserCompleteingMatchFirstTime() {
		return PlayerPrefs.GetInt(MATCH_COMPLETED_KEY, 0) == 0;
	}

	public static void userCompleteingMatchFirstTime() {
		PlayerPrefs.SetInt(MATCH_COMPLETED_KEY, 1);
	}
}
