/*
 * Holds game-wide amounts and keys, plus the knockout and tournament progress that is saved to
 * PlayerPrefs. Both kinds of progress load when the class is first used: the knockout number
 * through its field initializer, and the tournament table through the static constructor. Callers
 * change the static fields and then call the Save methods to store them. The QuitAndReset methods
 * zero the state and save it straight away.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Game-wide amounts, product keys and links, and the saved team, coins, knockout and tournament
/// progress.
/// </summary>
public class GameConstants {

	public static int coinsEarnKnockoutWin = 100;
	public static int coinsEarnKnockoutLose = 20;
	public static int CoinsEarnQuickMatchWin = 50;
	public static int coinsToUnlockStadium2 = 500;
	public static int coinsToUnlockStadium3 = 1000;

	public const string INAPPKEY_UNLIMITED_ENERGY = "basketball2015.unlimitedenergy";
	public const string INAPPKEY_MIAMI_STADIUM = "basketball2015.miamistadium";
	public const string INAPPKEY_DALLAS_STADIUM = "basketball2015.dallasstadium";

	public static string ratepopubUrl = "https://play.google.com/store/apps/details?id=com.basketball2015";
	public static string shareFacebook = "https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.basketball2015";
	public static string shareTwitter = "https://twitter.com/intent/tweet?url=https://play.google.com/store/apps/details?id=com.basketball2015";
	public static string shareGooglePlus = "https://plus.google.com/share?url=https://play.google.com/store/apps/details?id=com.basketball2015";
	public static string shareWebsite = "https://www.basketball2015.example.com";

	public static string mySelectedTeam = string.Empty;

	// Read when the class loads, so a restart resumes the knockout run.
	public static int knockoutMatchNumber = PlayerPrefs.GetInt("knockoutMatchNumber", 0);
	public static int knockoutTotalMatches = 4;

	public static int tournamentMatchNumber;
	/// <summary>
	/// Holds tournamentTeam objects. The save loop casts each item to tournamentTeam, so an item of
	/// any other type throws there.
	/// </summary>
	public static ArrayList tournamentPlayingTeams = new ArrayList();
	public static string tournamentOppenentTeam = string.Empty;

	public static int CURRENT_ROUND_NUMBER = 1;

	// Read when the class loads, as the knockout number is, so a restart resumes the tournament.
	static GameConstants()
	{
		// Field initializers run before this body, so the ArrayList created above is replaced by
		// the saved table.
		LoadtournamentStaticVariablesValue();
	}

	public static int getCoins()
	{
		return PlayerPrefs.GetInt("coins", 0);
	}

	public static void updateCoins(int coins)
	{
		PlayerPrefs.SetInt("coins", coins);
	}

	public static void loadMySelectedTeam()
	{
		mySelectedTeam = PlayerPrefs.GetString("mySelectedTeam", string.Empty);
	}

	public static void saveMySelectedTeam()
	{
		PlayerPrefs.SetString("mySelectedTeam", mySelectedTeam);
	}

	public static void SaveKnockoutStaticVariablesValue()
	{
		PlayerPrefs.SetInt("knockoutMatchNumber", knockoutMatchNumber);
	}

	public static void KnockoutQuitAndResetStaticVariables()
	{
		knockoutMatchNumber = 0;
		SaveKnockoutStaticVariablesValue();
	}

	/// <summary>
	/// Teams are kept in one string: teams separated by ';', fields by ','.
	/// </summary>
	public static void SavetournamentStaticVariablesValue()
	{
		// Each team is saved in this field order: name, win, lose, draw, pointss, matchNumber,
		// playing, alreadyPlayedWithHost, as in Spain,2,1,0,6,3,True,False. Team names must not
		// contain ',' or ';'.
		PlayerPrefs.SetInt("tournamentMatchNumber", tournamentMatchNumber);
		string teams = string.Empty;
		foreach (tournamentTeam t in tournamentPlayingTeams) {
			if (teams.Length > 0)
				teams += ";";
			teams += t.name + "," + t.win + "," + t.lose + "," + t.draw + "," + t.pointss + "," + t.matchNumber + "," + t.playing + "," + t.alreadyPlayedWithHost;
		}
		PlayerPrefs.SetString("tournamentTeams", teams);
	}

	public static void LoadtournamentStaticVariablesValue()
	{
		tournamentMatchNumber = PlayerPrefs.GetInt("tournamentMatchNumber", 0);
		tournamentPlayingTeams = new ArrayList();
		string teams = PlayerPrefs.GetString("tournamentTeams", string.Empty);
		// An empty string means there is no saved table. Without this check, Split would return
		// one empty entry and f[1] would throw.
		if (teams.Length == 0)
			return;
		foreach (string team in teams.Split(';')) {
			string[] f = team.Split(',');
			// The constructor's arguments come in a different order from the saved fields, so f[1]
			// is win, f[5] matchNumber, f[6] playing, f[2] lose, f[3] draw, f[4] pointss and f[7]
			// alreadyPlayedWithHost. Malformed saved data throws here, and because this runs in
			// the static constructor, the whole type then fails to initialize.
			tournamentPlayingTeams.Add(new tournamentTeam(f[0], int.Parse(f[1]), int.Parse(f[5]), bool.Parse(f[6]), int.Parse(f[2]), int.Parse(f[3]), int.Parse(f[4]), bool.Parse(f[7])));
		}
	}

	public static void tournamentQuitAndResetStaticVariables()
	{
		tournamentMatchNumber = 0;
		// The list is cleared in place, so anyone holding a reference to it sees it empty. The
		// save that follows writes match number 0 and an empty team string.
		tournamentPlayingTeams.Clear();
		tournamentOppenentTeam = string.Empty;
		SavetournamentStaticVariablesValue();
	}
}
