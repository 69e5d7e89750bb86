/*
 * Static helpers over scene loading and PlayerPrefs: the match result fields, the sound and
 * sharing settings, the selected stadium and stadium unlocks, plus a match counter.
 */
using UnityEngine;

/// <summary>
/// Match result, scene loading and the player's saved settings and unlocks.
/// </summary>
public class ControllerScript {

	public static string winningTeam = string.Empty;
	public static string team2 = string.Empty;
	public static bool matchDraw;

	public static void LoadMenuScene()
	{
		Application.LoadLevel("Menu");
	}

	public static void LoadGamePlayScene()
	{
		// The counter goes up before the scene load, so it counts match starts rather than
		// finished matches. A load of Basket_Match that does not go through this method leaves the
		// counter unchanged.
		PlayerPrefs.SetInt("matchesPlayed", totalNumberOfMatchesPlayed() + 1);
		Application.LoadLevel("Basket_Match");
	}

	public static int totalNumberOfMatchesPlayed()
	{
		return PlayerPrefs.GetInt("matchesPlayed", 0);
	}

	public static void userHasRatedApp()
	{
		PlayerPrefs.SetInt("userRatedApp", 1);
	}

	public static bool hasUserRatedApp()
	{
		return PlayerPrefs.GetInt("userRatedApp", 0) == 1;
	}

	public static bool isSoundOn()
	{
		// Sound is on when no value has been saved yet, and sharing is too.
		return PlayerPrefs.GetInt("soundOn", 1) == 1;
	}

	public static void toggleSoundOnOff(bool on)
	{
		PlayerPrefs.SetInt("soundOn", on ? 1 : 0);
		// Sets the global volume right away; MenuManager applies the saved flag again each time
		// the Menu scene starts.
		AudioListener.volume = on ? 1 : 0;
	}

	public static bool isFacebookSharingEnabled()
	{
		return PlayerPrefs.GetInt("facebookSharing", 1) == 1;
	}

	/// <summary>
	/// Stores the raw int. Any value other than 1 reads back as off in isFacebookSharingEnabled.
	/// </summary>
	public static void toggleFacebookSharingOnOff(int enabled)
	{
		PlayerPrefs.SetInt("facebookSharing", enabled);
	}

	/// <summary>
	/// The names are also the flag sprite names.
	/// </summary>
	public static string[] getArrayOfTeams()
	{
		return new string[] { "Spain", "USA", "France", "Argentina", "Brazil", "Lithuania", "Serbia", "Greece", "Australia", "Turkey", "Slovenia", "Croatia" };
	}

	public static int getCurrentSelectedStadium()
	{
		// Gives stadium 1 when nothing has been saved yet.
		return PlayerPrefs.GetInt("selectedStadium", 1);
	}

	public static void setCurrentSelectedStadium(int stadium)
	{
		PlayerPrefs.SetInt("selectedStadium", stadium);
	}

	public static bool isStadiumUnlock(string stadium)
	{
		// The key is the stadium name plus "Unlocked", so stadium2 gives stadium2Unlocked.
		// GameBillingManager unlocks stadium2 and stadium3 through this scheme.
		return PlayerPrefs.GetInt(stadium + "Unlocked", 0) == 1;
	}

	public static void unlockStadium(string stadium)
	{
		PlayerPrefs.SetInt(stadium + "Unlocked", 1);
	}
}
