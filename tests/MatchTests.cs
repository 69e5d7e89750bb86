/*
 * Exercises the match scene and its pause, summary, end-of-match and tournament menus through the
 * helpers inherited from World. Open instantiates a prefab and runs a frame, Press sends a message
 * to a live object and runs a frame, and Live and Roots look objects up by name. Each test starts
 * with fresh statics and its own empty PlayerPrefs file. Restart re-runs the static initializers
 * against that same file, so a test can check what survives an app restart. The assertions cover
 * time scale, joystick visibility, coins, saved progress, analytics events and recorded ads.
 */
using System;
using System.Collections;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class MatchTests : World
{
	/// <summary>
	/// Loads the match scene, then sets the match statics. With the default winner the player's own
	/// team wins, and passing "USA" makes the rival the winner instead.
	/// </summary>
	static void Match(string winner = "Spain")
	{
		Application.LoadLevel("Basket_Match");
		GameConstants.mySelectedTeam = "Spain";
		ControllerScript.winningTeam = winner;
		ControllerScript.team2 = "USA";
	}

	/// <summary>
	/// Projects the tournament table, an ArrayList of tournamentTeam, to team names in table order,
	/// so a table can be compared before and after a reload.
	/// </summary>
	static string[] Teams()
	{
		return GameConstants.tournamentPlayingTeams.Cast<tournamentTeam>().Select(t => t.name).ToArray();
	}

	/// <summary>
	/// Returns the texts of every UILabel under "Row" + i, in child order. The fresh table's tenth
	/// row reads four zeros.
	/// </summary>
	static string[] Row(int i)
	{
		return Live("Row" + i).GetComponentsInChildren<UILabel>().Select(l => l.text).ToArray();
	}

	/// <summary>
	/// Returns every GameMode in declaration order, so the enum's integer value can index arrays
	/// built in the same order.
	/// </summary>
	static GameModeManager.GameMode[] Modes()
	{
		return (GameModeManager.GameMode[])Enum.GetValues(typeof(GameModeManager.GameMode));
	}

	[Fact]
	public void PauseStopsPlayTogglesMusicAndResumes()
	{
		Match();
		Open("SubMenus/PauseMenu");
		// Opening the pause menu freezes time and hides the joystick. Resume must undo both.
		Assert.Equal(0, Time.timeScale);
		Assert.False(Live("MobileJoystick").activeSelf);
		// The first press turns sound off, which means the BtnOff sprite, sound reported off and
		// listener volume 0. The second press turns it back on.
		Press("PauseMenu(Clone)", "MusicStatus");
		Assert.Equal("BtnOff", Widget<UISprite>("MusicStatus").spriteName);
		Assert.False(ControllerScript.isSoundOn());
		Assert.Equal(0, AudioListener.volume);
		Press("PauseMenu(Clone)", "MusicStatus");
		Assert.True(ControllerScript.isSoundOn());
		Press("PauseMenu(Clone)", "ResumeButtonClicked");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Live("MobileJoystick").activeSelf);
		Assert.Null(Live("PauseMenu(Clone)"));
	}

	[Fact]
	public void PauseShowsSavedSoundOffAndRestartReloadsMatch()
	{
		// Sound is turned off before the scene loads, so the pause menu has to read the saved
		// setting rather than default to on.
		ControllerScript.toggleSoundOnOff(false);
		Match();
		Open("SubMenus/PauseMenu");
		Assert.Equal("BtnOff", Widget<UISprite>("MusicStatus").spriteName);
		Press("PauseMenu(Clone)", "RestartButtonClicked");
		Assert.Equal(1, Time.timeScale);
		// One match is counted. The scene itself was loaded directly, so the count comes from the
		// restart.
		Assert.Equal(1, ControllerScript.totalNumberOfMatchesPlayed());
		Assert.True(Live("MobileJoystick").activeSelf);
	}

	[Fact]
	public void EndMatchSavesKnockoutAndTournamentAndLandsOnMainMenu()
	{
		foreach (GameModeManager.GameMode mode in Modes())
		{
			GameModeManager.mode = mode;
			// Each pass saves a distinct number, mode + 1. The final prefs show which modes wrote
			// which key: knockout holds 3 from the mode at value 2, and tournament holds 4 from
			// the mode at value 3.
			GameConstants.knockoutMatchNumber = GameConstants.tournamentMatchNumber = (int)mode + 1;
			MenuManager.state = MenuManager.MenuState.VERSUS_MENU;
			Match();
			Open("SubMenus/PauseMenu");
			Press("PauseMenu(Clone)", "EndMatchButtonClicked");
			// The main menu only appears after one more frame than the press provides.
			Engine.Step();
			Assert.Contains("MainMenu(Clone)", Roots());
			Assert.Equal(1, Time.timeScale);
		}
		Assert.Equal(3, PlayerPrefs.GetInt("knockoutMatchNumber"));
		Assert.Equal(4, PlayerPrefs.GetInt("tournamentMatchNumber"));
	}

	[Fact]
	public void RoundSummaryPausesAndContinueResumes()
	{
		Match();
		// The summary title shows one less than the current round, so round 3 is titled "Round 2".
		GameConstants.CURRENT_ROUND_NUMBER = 3;
		Open("Menus/SummaryMenu");
		Assert.Equal("Round 2", Widget<UILabel>("Title").text);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Live("MobileJoystick").activeSelf);
		Press("SummaryMenu(Clone)", "continueButtonClicked");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Live("MobileJoystick").activeSelf);
		Assert.Null(Live("SummaryMenu(Clone)"));
	}

	[Fact]
	public void FinalSummaryOffersRatingOnEvenCountAndAdRemovalOnOdd()
	{
		// Trace of the six passes: 0 is a direct load at round 5 with no offer; 1 is round 4,
		// which is not final, so no offer; 2 is the second counted final and shows the rating
		// dialog; 3 shows remove-ads; 4 and 5 show nothing because the app is rated and ads are
		// off by then.
		int[] rounds = { 5, 4, 5, 5, 5, 5 };
		string[] offers = { null, null, "RateUsDialog(Clone)", "RemoveAdsDialog(Clone)", null, null };
		for (int n = 0; n < 6; n++)
		{
			if (n == 4)
			{
				ControllerScript.userHasRatedApp();
				StoreItemsManagerScript.turnOffAds();
			}
			// Only the first pass loads the scene directly. Later passes go through
			// LoadGamePlayScene, which the test relies on to advance the played-match count that
			// picks the offer.
			if (n == 0)
				Application.LoadLevel("Basket_Match");
			else
				ControllerScript.LoadGamePlayScene();
			GameConstants.CURRENT_ROUND_NUMBER = rounds[n];
			Open("Menus/SummaryMenu");
			Assert.Equal(offers[n], Roots().FirstOrDefault(r => r.EndsWith("Dialog(Clone)")));
			// Only a non-final round gets a "Round" title. Round 4 reads "Round 3", and round 5
			// reads "SUMMARY".
			Assert.Equal(n == 1 ? "Round 3" : "SUMMARY", Widget<UILabel>("Title").text);
		}
	}

	[Fact]
	public void FinalContinueOpensModeMenuAndRunsGameOverAds()
	{
		// A show-after count of 1 lets the first game-over qualify for an interstitial.
		AdConstants.fOnGameoverShowAfterCount = 1;
		GameConstants.CURRENT_ROUND_NUMBER = 5;
		string[] menus = { "MatchEndMenu_Quick(Clone)", null, "MatchEndMenu_Knockout(Clone)", "MatchEndMenu_Tournament(Clone)" };
		Match();
		Open("Menus/SummaryMenu");
		Press("SummaryMenu(Clone)", "continueButtonClicked");
		// The first continue only moves the ad state to OnBecomeActive. Game-over state and the
		// interstitial are checked after the later continues.
		Assert.Equal(AdConstants.States.OnBecomeActive, AdConstants.currentState);
		Application.LoadLevel("Menu");
		foreach (GameModeManager.GameMode mode in Modes())
		{
			GameModeManager.mode = mode;
			Match();
			Open("Menus/SummaryMenu");
			Press("SummaryMenu(Clone)", "continueButtonClicked");
			// Indexed by the mode's integer value. The null entry means the mode at value 1 opens
			// no end menu, yet the summary still closes.
			Assert.Equal(menus[(int)mode], Roots().FirstOrDefault(r => r.StartsWith("MatchEndMenu")));
			Assert.Null(Live("SummaryMenu(Clone)"));
		}
		Assert.Equal(AdConstants.States.OnGameover, AdConstants.currentState);
		Assert.Contains(AdConstants.admobIntersitialId, InterstitialAd.shown);
	}

	[Fact]
	public void FirstMatchAnalyticsSentOnce()
	{
		Match();
		GameStatsScript.ownTeamGoals = 3;
		GameStatsScript.otherTeamGoals = 1;
		GameConstants.CURRENT_ROUND_NUMBER = 5;
		Open("Menus/SummaryMenu");
		// Opening the summary a second time must not resend the events. The expected list holds
		// one set.
		Open("Menus/SummaryMenu");
		// The "firstimeplaying" segment marks the very first run against an empty prefs file.
		// Goals 3–1 give winGoal:3 and winGoalDiff:2.
		string p = "firstMatchComplete:firstimeplaying:";
		Assert.Equal(new[] { p + "firstMatchComplete", p + "win", p + "winGoal:3", p + "winGoalDiff:2" }, Analytics.events);
	}

	[Fact]
	public void LaterRunFirstMatchLossAnalytics()
	{
		// Re-running the static initializers against the same prefs file is expected to count as a
		// later launch, so the prefix below loses "firstimeplaying".
		Restart();
		Match("USA");
		GameStatsScript.ownTeamGoals = 1;
		GameStatsScript.otherTeamGoals = 3;
		GameConstants.CURRENT_ROUND_NUMBER = 5;
		Open("Menus/SummaryMenu");
		string p = "firstMatchComplete:";
		// A 1–3 loss reports the player's own goals (1) and a difference of 2.
		Assert.Equal(new[] { p + "firstMatchComplete", p + "lose", p + "loseGoal:1", p + "loseGoalDiff:2" }, Analytics.events);
	}

	[Fact]
	public void QuickWinPaysShowsResultAndRestartCountsMatch()
	{
		Match();
		// The score shown as "3-1" is read from the InGameState on the main camera.
		Camera.main.GetComponent<InGameState>().score_local = 3;
		Camera.main.GetComponent<InGameState>().score_visiting = 1;
		// Starting from 10 coins checks that the win payout is added to the balance rather than
		// replacing it.
		GameConstants.updateCoins(10);
		Open("SubMenus/MatchEndMenu_Quick");
		Assert.Equal(10 + GameConstants.CoinsEarnQuickMatchWin, GameConstants.getCoins());
		Assert.Equal(GameConstants.CoinsEarnQuickMatchWin, Widget<NGUICountingLabelScript>("CoinsEarn").endingValue);
		Assert.Equal(new[] { "3-1", "Spain", "USA", "Spain", "USA" }, new[] { Widget<UILabel>("Goals").text, Widget<UILabel>("Team1").text,
			Widget<UILabel>("Team2").text, Widget<UISprite>("Team1Flag").spriteName, Widget<UISprite>("Team2Flag").spriteName });
		Press("MatchEndMenu_Quick(Clone)", "restartButtonClicked");
		Assert.Equal("Basket_Match", Application.loadedLevelName);
		Assert.Equal(1, ControllerScript.totalNumberOfMatchesPlayed());
	}

	[Fact]
	public void QuickLossPaysNothingAndQuitLoadsMenu()
	{
		Match("USA");
		Open("SubMenus/MatchEndMenu_Quick");
		Assert.Equal(0, GameConstants.getCoins());
		Assert.Equal(0, Widget<NGUICountingLabelScript>("CoinsEarn").endingValue);
		Press("MatchEndMenu_Quick(Clone)", "QuitMatchButtonClicked");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Contains("MainMenu(Clone)", Roots());
	}

	[Fact]
	public void KnockoutWinPaysSavesNextMatchAndNextOpensVersus()
	{
		Match();
		// A win at match 1 must persist match 2, which Restart then reloads from prefs.
		GameConstants.knockoutMatchNumber = 1;
		Open("SubMenus/MatchEndMenu_Knockout");
		Assert.Equal(GameConstants.coinsEarnKnockoutWin, GameConstants.getCoins());
		Assert.Equal(GameConstants.coinsEarnKnockoutWin, Widget<NGUICountingLabelScript>("CoinsEarn").endingValue);
		Assert.NotNull(Live("RestartMatchButton"));
		Press("MatchEndMenu_Knockout(Clone)", "nextMatchButtonClicked");
		Assert.Contains("VersusMenu(Clone)", Roots());
		Restart();
		Assert.Equal(2, GameConstants.knockoutMatchNumber);
	}

	[Fact]
	public void KnockoutLossToastsPaysLoseCoinsAndQuitWipesRun()
	{
		Match("USA");
		GameConstants.knockoutMatchNumber = 2;
		// The saved number 2 makes the wipe on quit observable after Restart.
		GameConstants.SaveKnockoutStaticVariablesValue();
		Open("SubMenus/MatchEndMenu_Knockout");
		// The toast still shows its message after 19 frames and is gone by frame 21.
		Engine.Step(19);
		Assert.Equal("Oops.. Knocked Out.", Widget<UILabel>("Message").text);
		Engine.Step(2);
		Assert.Null(Live("Toast(Clone)"));
		Assert.Equal(GameConstants.coinsEarnKnockoutLose, GameConstants.getCoins());
		Assert.Null(Live("NextMatchButton"));
		Assert.Null(Live("RestartMatchButton"));
		Press("MatchEndMenu_Knockout(Clone)", "QuitMatchButtonClicked");
		Assert.Contains("MainMenu(Clone)", Roots());
		Restart();
		Assert.Equal(0, GameConstants.knockoutMatchNumber);
	}

	[Fact]
	public void FinalKnockoutWinResetsRunAndGivesAchievementOnce()
	{
		for (int i = 0; i < 2; i++)
		{
			Match();
			// Match 3 is expected to be the last knockout round: the victory menu opens and no
			// next button is shown.
			GameConstants.knockoutMatchNumber = 3;
			GameConstants.SaveKnockoutStaticVariablesValue();
			Open("SubMenus/MatchEndMenu_Knockout");
			// The achievement dialog appears on the first final win only, but coins are paid on
			// both wins.
			Assert.Equal(i == 0, Roots().Contains("AchievementDialog(Clone)"));
			Assert.Contains("VictoryMenu(Clone)", Roots());
			Assert.Null(Live("NextMatchButton"));
		}
		Assert.Equal(2 * GameConstants.coinsEarnKnockoutWin, GameConstants.getCoins());
		Restart();
		Assert.Equal(0, GameConstants.knockoutMatchNumber);
	}

	[Fact]
	public void FreshTournamentDrawsTenTeamsAndNextPicksFirstRival()
	{
		GameConstants.mySelectedTeam = "Spain";
		Open("Menus/TournamentLevelsMenu");
		string[] teams = Teams();
		// Ten distinct names, all drawn from the full team list, with the player's team first.
		Assert.Equal(10, teams.Distinct().Intersect(ControllerScript.getArrayOfTeams()).Count());
		Assert.Equal("Spain", teams[0]);
		// Each row's sprite shows the flag of the team at the same position in the table.
		Assert.Equal(teams, Enumerable.Range(1, 10).Select(i => Live("Row" + i).GetComponentInChildren<UISprite>().spriteName).ToArray());
		Assert.Equal(new[] { "0", "0", "0", "0" }, Row(10));
		Press("TournamentLevelsMenu(Clone)", "nextButtonClicked");
		// Next picks the second table entry as the rival and leaves the stadium menu as the only
		// root.
		Assert.Equal(teams[1], ControllerScript.team2);
		Assert.Equal(MenuManager.MenuState.STADIUM_SELECTION_MENU, MenuManager.state);
		Assert.Equal(new[] { "StadiumSelectMenu(Clone)" }, Roots());
	}

	[Fact]
	public void SavedTableLoadsWholeHidesSpareRowsAndNextSkipsPlayedRival()
	{
		GameConstants.mySelectedTeam = "Spain";
		GameConstants.tournamentMatchNumber = 2;
		// Three teams are saved, then the in-memory table is emptied so the menu has to load it
		// from prefs.
		GameConstants.tournamentPlayingTeams = new ArrayList { new tournamentTeam("Spain", 1, 10, true, 0, 1, 4, false),
			new tournamentTeam("USA", 0, 0, false, 1, 0, 0, true), new tournamentTeam("France", 2, 1, false, 3, 4, 6, false) };
		GameConstants.SavetournamentStaticVariablesValue();
		string saved = PlayerPrefs.GetString("tournamentTeams");
		GameConstants.tournamentPlayingTeams = new ArrayList();
		Open("Menus/TournamentLevelsMenu");
		Assert.Equal("2", Widget<UILabel>("MatchTitle").text);
		Assert.Equal(new[] { "2", "3", "4", "6" }, Row(3));
		Assert.Equal("USA", Live("Row2").GetComponentInChildren<UISprite>().spriteName);
		// Only as many rows stay active as there are saved teams; rows 4–10 are hidden.
		Assert.All(Enumerable.Range(1, 10), i => Assert.Equal(i <= 3, Live("Row" + i).activeSelf));
		GameConstants.SavetournamentStaticVariablesValue();
		// Saving again must reproduce the same string, so loading neither drops nor changes any
		// field.
		Assert.Equal(saved, PlayerPrefs.GetString("tournamentTeams"));
		Press("TournamentLevelsMenu(Clone)", "nextButtonClicked");
		// USA, whose last constructor flag is true, is skipped, and the next rival is France.
		Assert.Equal("France", ControllerScript.team2);
	}

	[Fact]
	public void NextAtMatchNineOnlySaves()
	{
		GameConstants.tournamentMatchNumber = 9;
		GameConstants.tournamentPlayingTeams.Add(new tournamentTeam("USA", 0, 0, false, 0, 0, 0, false));
		GameConstants.SavetournamentStaticVariablesValue();
		Open("Menus/TournamentLevelsMenu");
		((tournamentTeam)GameConstants.tournamentPlayingTeams[0]).win = 7;
		Press("TournamentLevelsMenu(Clone)", "nextButtonClicked");
		// At match 9 no rival is chosen and no menu opens; only the save happens.
		Assert.Equal("", ControllerScript.team2);
		Assert.Equal(new[] { "TournamentLevelsMenu(Clone)" }, Roots());
		GameConstants.LoadtournamentStaticVariablesValue();
		Assert.Equal(7, ((tournamentTeam)GameConstants.tournamentPlayingTeams[0]).win);
	}

	[Fact]
	public void HalfTimeResumesAndLostMenuQuitsTournament()
	{
		// Time is frozen by hand, so the start button has to restore it.
		Time.timeScale = 0;
		Open("SubMenus/HalfTimeMenu");
		Press("HalfTimeMenu(Clone)", "startMatchButtonClicked");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Live("HalfTimeMenu(Clone)"));
		GameConstants.tournamentMatchNumber = 4;
		GameConstants.tournamentPlayingTeams.Add(new tournamentTeam("USA", 0, 0, false, 0, 0, 0, false));
		GameConstants.SavetournamentStaticVariablesValue();
		MenuManager.state = MenuManager.MenuState.VERSUS_MENU;
		// VERSUS_MENU is set before the lost menu opens so that quitting has a menu state to
		// leave.
		Open("Menus/LostMenu");
		Press("LostMenu(Clone)", "QuitTournament");
		Assert.Contains("MainMenu(Clone)", Roots());
		Restart();
		// After Restart the saved tournament is gone: the match number is 0 and the table is
		// empty.
		Assert.Equal(0, GameConstants.tournamentMatchNumber);
		Assert.Empty(GameConstants.tournamentPlayingTeams);
	}

	[Fact]
	public void RestartKeepsProgress()
	{
		// Each kind of progress is saved before Restart so that the checks below read it back from
		// prefs.
		GameConstants.updateCoins(70);
		GameConstants.mySelectedTeam = "Spain";
		GameConstants.saveMySelectedTeam();
		ControllerScript.unlockStadium("stadium2");
		StoreItemsManagerScript.unlockUnlimitedEnergy();
		GameConstants.knockoutMatchNumber = 2;
		GameConstants.SaveKnockoutStaticVariablesValue();
		Open("Menus/TournamentLevelsMenu");
		string[] teams = Teams();
		GameConstants.SavetournamentStaticVariablesValue();
		Restart();
		Application.LoadLevel("Menu");
		Engine.Step(2);
		Assert.Equal("Spain", GameConstants.mySelectedTeam);
		Assert.Equal(70, GameConstants.getCoins());
		Assert.True(ControllerScript.isStadiumUnlock("stadium2") && StoreItemsManagerScript.isUnlimitedEnergyUnlocked());
		Assert.Equal(2, GameConstants.knockoutMatchNumber);
		Open("Menus/TournamentLevelsMenu");
		Assert.Equal(teams, Teams());
	}
}
