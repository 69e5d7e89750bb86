/*
 * Drives the main, team, stadium, settings, store and summary menus through World's Open, Press,
 * Live and Roots helpers. Assertions check which root menus remain, MenuManager.state and
 * previousState, and values saved in PlayerPrefs. They also check the URL the last button opened
 * and the recorded AndroidNative.shown, Billing.purchaseRequests and AdNetwork.shown lists.
 * Billing.MarkPaid makes a later purchase request for that key succeed, so several tests press a
 * buy button once unpaid and once paid.
 */
using UnityEngine;
using Xunit;

public class MenuTests : World
{
	/// <summary>
	/// The product key passed to Billing for removing ads.
	/// </summary>
	const string RemoveAds = "basketball2015.removeads";

	/// <summary>
	/// Loads the menu scene and runs two frames, after which the tests expect the main menu to be
	/// present.
	/// </summary>
	static void Menu()
	{
		Application.LoadLevel("Menu");
		Engine.Step(2);
	}

	/// <summary>
	/// Saves as well as sets the team, so a following Restart reads it back.
	/// </summary>
	static void Team(string team)
	{
		GameConstants.mySelectedTeam = team;
		GameConstants.saveMySelectedTeam();
	}

	/// <summary>
	/// Instantiated prefabs are named with a "(Clone)" suffix, so menus are addressed by prefab
	/// name plus that suffix.
	/// </summary>
	static void Click(string menu, string method, object argument = null)
	{
		Press(menu + "(Clone)", method, argument);
	}

	/// <summary>
	/// Compares the exact, ordered list of root names without their suffixes, so a menu that stays
	/// open fails the check. An empty list joins to "".
	/// </summary>
	static void Only(string menus)
	{
		Assert.Equal(menus, string.Join(",", Roots()).Replace("(Clone)", ""));
	}

	/// <summary>
	/// Reads the saved pref rather than the static, to tell a saved team from one only held in
	/// memory.
	/// </summary>
	static string SavedTeam()
	{
		return PlayerPrefs.GetString("mySelectedTeam");
	}

	// With or without a team saved by an earlier run: menu, state, whether the main menu stays.
	[Theory]
	[InlineData("", "PlayButtonClicked", "TeamSelectMenu", MenuManager.MenuState.TEAM_SELECTION_MENU)]
	[InlineData("USA", "PlayButtonClicked", "SelectionMenu", MenuManager.MenuState.SELECTION_MENU)]
	[InlineData("USA", "StoreButtonClicked", "StoreMenu", MenuManager.MenuState.STORE_MENU)]
	[InlineData("USA", "openPlayersAchievementMenu", "PlayerAchievementsMenu", MenuManager.MenuState.ACHIEVEMENT_MENU)]
	[InlineData("USA", "openStadiumSelectionMenu", "StadiumSelectMenu", MenuManager.MenuState.STADIUM_SELECTION_MENU)]
	[InlineData("USA", "SettingsButtonClicked", "SettingsMenu", MenuManager.MenuState.MAIN_MENU)]
	public void MainMenuButtonsOpenTheirMenus(string team, string button, string menu, MenuManager.MenuState state)
	{
		Team(team);
		// Restart makes the menu start up with the team saved by Team, as on a later launch.
		Restart();
		Menu();
		Click("MainMenu", button);
		Assert.Contains(menu + "(Clone)", Roots());
		Assert.Equal(state, MenuManager.state);
		// Only Settings opens over the main menu; every other button replaces it.
		Assert.Equal(state == MenuManager.MenuState.MAIN_MENU, Roots().Contains("MainMenu(Clone)"));
	}

	[Theory]
	[InlineData("Menus/MainMenu", "RateUsButtonClicked", true)]
	[InlineData("SubMenus/RateUsDialog", "RateNowButtonClicked", true)]
	[InlineData("SubMenus/RateUsDialog", "LaterButtonClicked", false)]
	[InlineData("SubMenus/MoreGamesSlidingMenu", "rateusButtonClicked", true)]
	public void RateButtonsRecordTheRating(string prefab, string button, bool rated)
	{
		// The instance name, such as "RateUsDialog(Clone)", is used both to press the button and
		// to check whether it closed.
		string name = Open(prefab).name;
		Press(name, button);
		Assert.Equal(rated, ControllerScript.hasUserRatedApp());
		// A fresh run has opened no URL, so an unrated case leaves it null.
		Assert.Equal(rated ? GameConstants.ratepopubUrl : null, Application.openedURL);
		// Dialogs close themselves after either answer, while the menus stay open.
		Assert.Equal(!prefab.EndsWith("Dialog"), Roots().Contains(name));
	}

	[Fact]
	public void LinkButtonsOpenTheirUrls()
	{
		// Opens a fresh copy of the prefab and checks the URL that the button opened.
		void Check(string prefab, string button, string url)
		{
			Press(Open(prefab).name, button);
			Assert.Equal(url, Application.openedURL);
		}
		Check("Menus/MainMenu", "FacebookButtonClicked", GoogleDataSave.facebookPageUrl);
		Check("Menus/MainMenu", "openBeachScoccer", AdConstants.moreGamesFeatureLink);
		Check("Menus/MainMenu", "moreByZalbeVelButtonClicked", AdConstants.moreGamesDeveloperAccountLink);
		Check("SubMenus/MoreGamesSlidingMenu", "facebookButtonClicked", GoogleDataSave.facebookPageUrl);
		Check("SubMenus/MoreGamesMenu", "FeatureGameClicked", AdConstants.moreGamesFeatureLink);
		for (int i = 1; i <= 5; i++)
			Check("SubMenus/MoreGamesMenu", "GameLink" + i + "Clicked", (string)typeof(AdConstants).GetField("moreGamesLink" + i).GetValue(null));
		foreach (string share in new[] { "Facebook", "Twitter", "GooglePlus", "Website" })
			Check("SubMenus/MoreGamesMenu", "Share" + share, (string)typeof(GameConstants).GetField("share" + share).GetValue(null));
	}

	[Fact]
	public void LeaderboardConnectsFirstThenShows()
	{
		Menu();
		// A direct message runs no frame, so the first step only connects and the leaderboards
		// show after the next frame.
		Live("MainMenu(Clone)").SendMessage("LeaderboardButtonClicked");
		Assert.Empty(AndroidNative.shown);
		Engine.Step();
		Assert.Equal(new[] { "leaderboards" }, AndroidNative.shown);
	}

	// Settings connects too; once connected both show at once.
	[Fact]
	public void LeaderboardFromSettingsAndWhenConnected()
	{
		Menu();
		Open("SubMenus/SettingsMenu");
		// Click runs a frame, so the first request connects and shows the list. The two direct
		// sends that follow find it connected and show at once without a frame.
		Click("SettingsMenu", "OpenLeaderboard");
		Live("SettingsMenu(Clone)").SendMessage("OpenLeaderboard");
		Live("MainMenu(Clone)").SendMessage("LeaderboardButtonClicked");
		Assert.Equal(new[] { "leaderboards", "leaderboard: leaderboard_score", "leaderboards" }, AndroidNative.shown);
	}

	[Fact]
	public void BackKeyOnTheMainMenuShowsMoreGamesDialog()
	{
		Menu();
		// Escape is the back key; its dialog shows after one frame.
		Engine.PressKey(KeyCode.Escape);
		Engine.Step();
		Assert.Equal(new[] { "dialog: More Games: Check our more games." }, AndroidNative.shown);
	}

	[Fact]
	public void FirstTeamPickIsSavedAtOnce()
	{
		Open("Menus/TeamSelectMenu");
		// The argument is the live flag object named Brazil.
		Click("TeamSelectMenu", "sliderFlagButtonClicked", Live("Brazil"));
		Click("TeamSelectMenu", "nextButtonClicked");
		Assert.Equal("Brazil", SavedTeam());
		Only("SelectionMenu");
	}

	[Fact]
	public void TeamArrowsWrapBothWays()
	{
		string[] teams = ControllerScript.getArrayOfTeams();
		Open("Menus/TeamSelectMenu");
		UISprite logo = Widget<UISprite>("Team1Logo");
		// From the first team, up wraps to the last and down wraps back to the first. A second
		// down selects index 1, which Next then saves.
		Click("TeamSelectMenu", "upArrowClicked");
		Assert.Equal(teams[teams.Length - 1], logo.spriteName);
		Click("TeamSelectMenu", "downArrowClicked");
		Assert.Equal(teams[0], logo.spriteName);
		Click("TeamSelectMenu", "downArrowClicked");
		Click("TeamSelectMenu", "nextButtonClicked");
		Assert.Equal(teams[1], SavedTeam());
	}

	// Confirm saves the new team and resets knockout and tournament; cancel keeps all. A closed
	// alert and a second Next still answer once.
	[Theory]
	[InlineData("confirmButtonClicked", "USA", 0)]
	[InlineData("cancelButtonClicked", "Spain", 2)]
	public void ChangingTeamAsksFirst(string answer, string saved, int progress)
	{
		Team("Spain");
		GameConstants.knockoutMatchNumber = GameConstants.tournamentMatchNumber = 2;
		// Both progress numbers are saved as 2, so the reset or keep is visible after Restart.
		GameConstants.SaveKnockoutStaticVariablesValue();
		GameConstants.SavetournamentStaticVariablesValue();
		Open("Menus/TeamSelectMenu");
		Click("TeamSelectMenu", "sliderFlagButtonClicked", Live("USA"));
		Click("TeamSelectMenu", "nextButtonClicked");
		// Picking a different team when one is saved opens an alert and saves nothing yet.
		Assert.Equal("Spain", SavedTeam());
		// Closing the alert is no answer; Next reopens it and only the second answer takes effect.
		Click("AlertDialog", "closeButtonClicked");
		Click("TeamSelectMenu", "nextButtonClicked");
		Click("AlertDialog", answer);
		Only("SelectionMenu");
		Assert.Equal((saved, saved), (SavedTeam(), GameConstants.mySelectedTeam));
		Restart();
		Assert.Equal((progress, progress), (GameConstants.knockoutMatchNumber, GameConstants.tournamentMatchNumber));
	}

	[Theory]
	[InlineData(MenuManager.MenuState.MAIN_MENU, "MainMenu")]
	[InlineData(MenuManager.MenuState.SETTING_MENU, "SettingsMenu,MainMenu")]
	[InlineData(MenuManager.MenuState.SELECTION_MENU, "SelectionMenu")]
	public void TeamBackReturnsWhereItCameFrom(MenuManager.MenuState from, string menus)
	{
		Open("Menus/TeamSelectMenu");
		// Set after opening and before back, which reads it to choose the menus to reopen.
		MenuManager.previousState = from;
		Click("TeamSelectMenu", "backButtonClicked");
		Only(menus);
	}

	[Fact]
	public void ContinentOpensItsMap()
	{
		string[] buttons = { "one", "two", "three", "four", "five", "six" };
		for (int i = 0; i < 6; i++)
		{
			Open("Menus/MapSelectionMenu");
			// The button for index i selects map i + 1.
			Click("MapSelectionMenu", buttons[i] + "ButtonClicked");
			Only("CountrySelectionMenu");
			Assert.Equal(i + 1, LevelSelectionManager.instance.selectedMapNumber);
			// The manager instance is destroyed so that each pass starts without the previous one.
			Object.Destroy(LevelSelectionManager.instance.gameObject);
		}
	}

	[Fact]
	public void MapBackOpensMainMenuWithMainMenuAds()
	{
		// A show-after count of 1 lets this first return to the main menu qualify for an
		// interstitial.
		AdConstants.fOnMainMenuShowAfterCount = 1;
		Menu();
		// The main menu from start-up is removed, so the one checked later comes from the back
		// button.
		Object.Destroy(Live("MainMenu(Clone)"));
		// An interstitial is requested first so that one is ready to show.
		AdNetwork.Chartboost.Request("interstitial");
		Open("Menus/MapSelectionMenu");
		Click("MapSelectionMenu", "backButtonClicked");
		Assert.Equal(AdConstants.States.OnMainMenu, AdConstants.currentState);
		Assert.Equal(new[] { "Chartboost interstitial" }, AdNetwork.shown);
		Assert.Contains("MainMenu(Clone)", Roots());
	}

	[Theory]
	[InlineData(1, "Toronto")]
	[InlineData(2, "Miami")]
	[InlineData(3, "Dallas")]
	public void StadiumNamesLocksAndStadiumOne(int stadium, string name)
	{
		// Unlocks and selects this stadium, so its name shows and its lock object, if it is 2 or
		// 3, is absent. For stadium 1 both locks stay.
		ControllerScript.unlockStadium("stadium" + stadium);
		ControllerScript.setCurrentSelectedStadium(stadium);
		Open("Menus/StadiumSelectMenu");
		Assert.Equal(name, Widget<UILabel>("StadiumName").text);
		for (int i = 2; i <= 3; i++)
			Assert.Equal(i != stadium, Live("LockStadium_" + i) != null);
		// Stadium one needs no unlock and goes straight to the versus menu.
		Click("StadiumSelectMenu", "stadiumOneButtonClicked");
		Assert.Equal(1, ControllerScript.getCurrentSelectedStadium());
		Only("VersusMenu");
	}

	// Unpaid: stays locked; paid: unlocked, selected, on to VersusMenu.
	[Theory]
	[InlineData("stadiumTwoButtonClicked", GameConstants.INAPPKEY_MIAMI_STADIUM, 2)]
	[InlineData("stadiumThreeButtonClicked", GameConstants.INAPPKEY_DALLAS_STADIUM, 3)]
	public void LockedStadiumAsksTheStore(string button, string key, int stadium)
	{
		Open("Menus/StadiumSelectMenu");
		Click("StadiumSelectMenu", button);
		// An unpaid tap makes exactly one purchase request and leaves the stadium locked and the
		// menu open.
		Assert.Equal(new[] { key }, Billing.purchaseRequests);
		Assert.False(ControllerScript.isStadiumUnlock("stadium" + stadium));
		Only("StadiumSelectMenu");
		Billing.MarkPaid(key);
		Click("StadiumSelectMenu", button);
		Assert.Equal((true, stadium), (ControllerScript.isStadiumUnlock("stadium" + stadium), ControllerScript.getCurrentSelectedStadium()));
		Only("VersusMenu");
	}

	[Theory]
	[InlineData(GameModeManager.GameMode.QUICK_MATCH, "SelectionMenu")]
	[InlineData(GameModeManager.GameMode.KNOCKOUT, "KnockoutLevelsMenu")]
	[InlineData(GameModeManager.GameMode.TOURNAMENT, "TournamentLevelsMenu")]
	public void StadiumBackGoesToTheModesMenu(GameModeManager.GameMode mode, string menu)
	{
		// The game mode alone decides which menu back returns to.
		GameModeManager.mode = mode;
		Open("Menus/StadiumSelectMenu");
		Click("StadiumSelectMenu", "backButtonClicked");
		Only(menu);
	}

	// Off, then a new menu reads the saved state, so a press turns both on.
	[Fact]
	public void SettingsTogglesAreSavedAndSoundMutes()
	{
		// Each call flips both music and sharing.
		void Toggle()
		{
			Click("SettingsMenu", "MusicStatus");
			Click("SettingsMenu", "facebookShareStatus");
		}
		Open("SubMenus/SettingsMenu");
		Toggle();
		Assert.Equal((0f, false, false), (AudioListener.volume, ControllerScript.isSoundOn(), ControllerScript.isFacebookSharingEnabled()));
		Click("SettingsMenu", "CloseDialog");
		// Restart and a menu load show that muting is applied at start-up from the saved setting.
		Restart();
		Menu();
		Assert.Equal(0f, AudioListener.volume);
		Open("SubMenus/SettingsMenu");
		Toggle();
		Assert.Equal((1f, true, true), (AudioListener.volume, ControllerScript.isSoundOn(), ControllerScript.isFacebookSharingEnabled()));
	}

	// Confirm wipes, cancel saves; a closed menu's handlers must not run.
	[Fact]
	public void SettingsResetConfirmWipesCancelSaves()
	{
		void Reset(string which, string answer)
		{
			Click("SettingsMenu", which);
			Click("AlertDialog", answer);
		}
		Open("SubMenus/SettingsMenu");
		GameConstants.knockoutMatchNumber = GameConstants.tournamentMatchNumber = 2;
		GameConstants.tournamentPlayingTeams.Add(new tournamentTeam("USA", 0, 0, false, 0, 0, 0, false));
		// Cancelling saves the current in-memory values, which Restart then reads back as 2, 2 and
		// one team.
		Reset("ResetKnockout", "cancelButtonClicked");
		Reset("ResetTournament", "cancelButtonClicked");
		Restart();
		Open("SubMenus/SettingsMenu");
		Reset("ResetTournament", "cancelButtonClicked");
		Restart();
		Assert.Equal((2, 2, 1), (GameConstants.knockoutMatchNumber, GameConstants.tournamentMatchNumber, GameConstants.tournamentPlayingTeams.Count));
		Open("SubMenus/SettingsMenu");
		Reset("ResetKnockout", "confirmButtonClicked");
		// Confirming the knockout reset clears only the knockout number.
		Assert.Equal((0, 2), (GameConstants.knockoutMatchNumber, GameConstants.tournamentMatchNumber));
		Reset("ResetTournament", "confirmButtonClicked");
		GameConstants.LoadtournamentStaticVariablesValue();
		Assert.Equal(0, GameConstants.tournamentMatchNumber);
		Click("SettingsMenu", "CloseDialog");
		// The settings menu is closed, so confirming a lone alert must leave this value untouched.
		GameConstants.tournamentMatchNumber = 2;
		Open("SubMenus/AlertDialog");
		Click("AlertDialog", "confirmButtonClicked");
		Assert.Equal(2, GameConstants.tournamentMatchNumber);
	}

	// Items: energy, no ads, stadium 2, stadium 3.
	[Theory]
	[InlineData(GameConstants.INAPPKEY_UNLIMITED_ENERGY, 0)]
	[InlineData(RemoveAds, 1)]
	[InlineData(GameConstants.INAPPKEY_MIAMI_STADIUM, 2)]
	[InlineData(GameConstants.INAPPKEY_DALLAS_STADIUM, 3)]
	public void RestorePurchasesUnlocksWhatIsOwned(string key, int item)
	{
		// Only the marked product counts as owned, so restore must unlock exactly one item.
		Billing.MarkPaid(key);
		Open("SubMenus/SettingsMenu");
		Click("SettingsMenu", "RestorePurchases");
		// The order matches the item index in the inline data: energy, no ads, stadium 2, stadium
		// 3.
		bool[] owned = { StoreItemsManagerScript.isUnlimitedEnergyUnlocked(), !StoreItemsManagerScript.shouldDisplayAds(), ControllerScript.isStadiumUnlock("stadium2"), ControllerScript.isStadiumUnlock("stadium3") };
		for (int i = 0; i < 4; i++)
			Assert.Equal(i == item, owned[i]);
	}

	[Fact]
	public void SettingsOpensTutorialAndChangesTeam()
	{
		// Set before loading, so start-up opens the settings menu over the main menu.
		MenuManager.state = MenuManager.MenuState.SETTING_MENU;
		Menu();
		Click("SettingsMenu", "OpenTutorial");
		Assert.Contains("TutorialMenu(Clone)", Roots());
		Click("SettingsMenu", "ChangeTeam");
		Assert.Contains("TeamSelectMenu(Clone)", Roots());
		// Changing team closes both settings and the main menu. previousState keeps SETTING_MENU
		// so that back from team select reopens them.
		Assert.DoesNotContain("SettingsMenu(Clone)", Roots());
		Assert.DoesNotContain("MainMenu(Clone)", Roots());
		Assert.Equal(MenuManager.MenuState.SETTING_MENU, MenuManager.previousState);
	}

	// Won, lost, and a draw (overriding the winner, MatchDraw banner only).
	[Theory]
	[InlineData("Spain", false, "Spain", "USA")]
	[InlineData("USA", false, "USA", "Spain")]
	[InlineData("USA", true, "Spain", "USA")]
	public void MatchSummaryLogosByWinner(string winner, bool draw, string won, string lost)
	{
		Team("Spain");
		ControllerScript.winningTeam = winner;
		ControllerScript.team2 = "USA";
		ControllerScript.matchDraw = draw;
		Open("SubMenus/MatchSummary");
		Assert.Equal((won, lost), (Widget<UISprite>("WonLogo").spriteName, Widget<UISprite>("LostLogo").spriteName));
		Assert.Equal((draw, !draw), (Live("MatchDraw") != null, Live("WonOrLost") != null));
		// The summary pauses the game in every case.
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void MatchSummaryMainMenuButton()
	{
		Open("SubMenus/MatchSummary");
		// This button is addressed by its own object name with OnClick, not through a menu's
		// handler.
		Press("MainMenuButton", "OnClick");
		Assert.Contains("MainMenu(Clone)", Roots());
	}

	// OK closes the menu MenuManager.state names; cancel only the alert.
	[Theory]
	[InlineData(MenuManager.MenuState.STADIUM_SELECTION_MENU, "StadiumSelectMenu")]
	[InlineData(MenuManager.MenuState.SELECTION_MENU, "SelectionMenu")]
	public void CoinsAlertOkOpensTheStore(MenuManager.MenuState state, string menu)
	{
		// 320 coins against a cost of 500 gives 500 − 320 = 180, shown as "180 More Needed".
		GameConstants.updateCoins(320);
		CoinsAlertMenuListener.itemName = "Miami";
		CoinsAlertMenuListener.itemCost = 500;
		MenuManager.state = state;
		Open("Menus/" + menu);
		Open("SubMenus/CoinsAlertMenu");
		Assert.Equal(("Miami", "500", "180 More Needed"), (Widget<UILabel>("ItemName").text, Widget<UILabel>("ItemCost").text, Widget<UILabel>("Description").text));
		// Cancel closes only the alert and leaves the underlying menu.
		Click("CoinsAlertMenu", "CancelButtonClicked");
		Only(menu);
		Open("SubMenus/CoinsAlertMenu");
		// OK replaces the menu named by MenuManager.state with the store.
		Click("CoinsAlertMenu", "OKButtonClicked");
		Only("StoreMenu");
		Assert.Equal(MenuManager.MenuState.STORE_MENU, MenuManager.state);
	}

	[Fact]
	public void EnergyDialogPausesAndBuysWhenPaid()
	{
		Open("SubMenus/UnlimitedEnergyDialog");
		// Time still runs after 4 frames and is paused by frame 6.
		Engine.Step(4);
		Assert.Equal(1, Time.timeScale);
		Engine.Step(2);
		Assert.Equal(0, Time.timeScale);
		// The button sits on a child object named Dialog. An unpaid tap requests the purchase but
		// unlocks nothing and keeps the dialog open.
		Press("Dialog", "confirmPurchaseButtonClicked");
		Assert.Equal(new[] { GameConstants.INAPPKEY_UNLIMITED_ENERGY }, Billing.purchaseRequests);
		Assert.False(StoreItemsManagerScript.isUnlimitedEnergyUnlocked());
		Only("UnlimitedEnergyDialog");
		Billing.MarkPaid(GameConstants.INAPPKEY_UNLIMITED_ENERGY);
		// A paid tap unlocks energy, closes the dialog and resumes time.
		Press("Dialog", "confirmPurchaseButtonClicked");
		Assert.True(StoreItemsManagerScript.isUnlimitedEnergyUnlocked());
		Only("");
		Assert.Equal(1, Time.timeScale);
	}

	// Paid remove-ads (after an unpaid tap) turns ads off; the break-time dialog then opens one summary.
	[Theory]
	[InlineData("RemoveAdsDialog", "confirmPurchase", "")]
	[InlineData("RemoveBreakTimeVideoDialog", "confirmPurchase", "SummaryMenu")]
	[InlineData("UnlimitedEnergyDialog", "closeDialog", "")]
	[InlineData("RemoveBreakTimeVideoDialog", "closeDialog", "SummaryMenu")]
	public void ShopDialogsRemoveAdsAndOpenTheSummary(string dialog, string button, string menus)
	{
		bool bought = button == "confirmPurchase";
		Open("SubMenus/" + dialog);
		// A buying case taps once before the key is paid, so two requests are recorded.
		if (bought)
			Press("Dialog", "confirmPurchaseButtonClicked");
		Billing.MarkPaid(RemoveAds);
		// Closing makes no request and leaves ads on; the break-time dialog opens the summary
		// whichever way it closes.
		Press("Dialog", button + "ButtonClicked");
		Assert.Equal(bought ? RemoveAds + "," + RemoveAds : "", string.Join(",", Billing.purchaseRequests));
		Assert.Equal(bought, !StoreItemsManagerScript.shouldDisplayAds());
		Only(menus);
	}
}
