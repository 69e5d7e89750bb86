// Stand-in for the game's prefabs and scenes (engine assets, not written here): builds in code what
// each prefab or scene holds that the scripts look up, and no more. Missing art is left blank.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Prefabs
{
	static Dictionary<string, Action<GameObject>> prefabs = new Dictionary<string, Action<GameObject>>
	{
		{ "Menus/MainMenu", root => {
			root.tag = "MainMenu";
			root.AddComponent<MainMenuListener>().moreGamesButton = Child(root, "MoreGamesButton");
		} },
		{ "Menus/TeamSelectMenu", root => {
			TeamSelectionMenuListener menu = root.AddComponent<TeamSelectionMenuListener>();
			menu.team1Logo = Sprite(root, "Team1Logo");
			menu.teamName = Label(root, "TeamName");
			GameObject flags = Child(root, "Flags");
			foreach (string team in ControllerScript.getArrayOfTeams())
				Child(flags, team);
		} },
		{ "Menus/StadiumSelectMenu", root => {
			root.tag = "StadiumSelectionMenu";
			StadiumSelectionMenu menu = root.AddComponent<StadiumSelectionMenu>();
			menu.nextButtonGameObject = Child(root, "NextButton");
			menu.stadiumNameLabel = Label(root, "StadiumName");
			menu.lockStadium_2 = Child(root, "LockStadium_2");
			menu.lockStadium_3 = Child(root, "LockStadium_3");
			menu.menuItemsWidget = Child(root, "MenuItems");
		} },
		{ "Menus/MapSelectionMenu", root => root.AddComponent<MapSelectionMenuListener>() },
		{ "Menus/CountrySelectionMenu", root => root.AddComponent<LevelSelectionManager>() },
		{ "Menus/TournamentLevelsMenu", root => {
			TournamentLevelsMenuManager menu = root.AddComponent<TournamentLevelsMenuManager>();
			menu.matchTitleLabel = Label(root, "MatchTitle");
			menu.matchSubTitleLabel = Label(root, "MatchSubTitle");
			menu.menuItemsWidget = Child(root, "MenuItems");
			menu.tournamentTeamsRankingArray = new GameObject[10];
			for (int i = 0; i < 10; i++)
			{
				GameObject row = menu.tournamentTeamsRankingArray[i] = Child(root, "Row" + (i + 1));
				Sprite(row, "Flag");
				foreach (string column in new string[] { "Win", "Lose", "Draw", "Points" })
					Label(row, column);
			}
		} },
		{ "Menus/SummaryMenu", root => {
			SummaryMenuManager menu = root.AddComponent<SummaryMenuManager>();
			menu.title = Label(root, "Title");
			menu.name_team1 = Label(root, "NameTeam1");
			menu.name_team2 = Label(root, "NameTeam2");
			menu.goals_team1 = Label(root, "GoalsTeam1");
			menu.goals_team2 = Label(root, "GoalsTeam2");
			menu.flag_team1 = Sprite(root, "FlagTeam1");
			menu.flag_team2 = Sprite(root, "FlagTeam2");
			menu.content = Child(root, "Content");
			menu.background = Child(root, "Background");
		} },
		{ "Menus/LostMenu", root => root.AddComponent<LostMenuListener>() },
		{ "Menus/SelectionMenu", root => root.tag = "SelectionMenu" },
		{ "SubMenus/SettingsMenu", root => {
			SettingsMenuListener menu = root.AddComponent<SettingsMenuListener>();
			menu.musicStatus = Sprite(root, "MusicStatus").gameObject;
			menu.shareStatus = Sprite(root, "ShareStatus").gameObject;
			menu.selectedTeam = Sprite(root, "SelectedTeam").gameObject;
		} },
		{ "SubMenus/PauseMenu", root => root.AddComponent<PauseMenuListener>().musicStatus = Sprite(root, "MusicStatus").gameObject },
		{ "SubMenus/HalfTimeMenu", root => root.AddComponent<HalfTimeMenuListener>() },
		{ "SubMenus/AlertDialog", root => {
			AlertDialogManager dialog = root.AddComponent<AlertDialogManager>();
			dialog.descriptionLabel = Label(root, "Description");
			dialog.closeButton = Child(root, "CloseButton");
		} },
		{ "SubMenus/Toast", root => root.AddComponent<ToastDialogManager>().messageLabel = Label(root, "Message") },
		{ "SubMenus/RateUsDialog", root => root.AddComponent<RateUsMenuListener>() },
		{ "SubMenus/CoinsAlertMenu", root => {
			CoinsAlertMenuListener menu = root.AddComponent<CoinsAlertMenuListener>();
			menu.itemNameLabel = Label(root, "ItemName");
			menu.itemCostLabel = Label(root, "ItemCost");
			menu.descriptionLabel = Label(root, "Description");
			menu.alertBoxBody = Child(root, "AlertBoxBody");
		} },
		{ "SubMenus/RemoveAdsDialog", root => ShopDialog(root) },
		{ "SubMenus/UnlimitedEnergyDialog", root => ShopDialog(root) },
		{ "SubMenus/RemoveBreakTimeVideoDialog", root => {
			GameObject dialog = ShopDialog(root);
			dialog.AddComponent<RemoveBreakTimeVideoDialogListener>().alertBoxBody = dialog.GetComponent<ShopDialogListener>().alertBoxBody;
		} },
		{ "SubMenus/MatchEndMenu_Quick", root => {
			MatchEndMenuManager menu = root.AddComponent<MatchEndMenuManager>();
			MatchEndWidgets(root, out menu.goalsLabel, out menu.team1Label, out menu.team2Label, out menu.coinsEarn, out menu.team1Sprite, out menu.team2Sprite);
		} },
		{ "SubMenus/MatchEndMenu_Knockout", root => {
			KnockoutMatchEndMenuManager menu = root.AddComponent<KnockoutMatchEndMenuManager>();
			MatchEndWidgets(root, out menu.goalsLabel, out menu.team1Label, out menu.team2Label, out menu.coinsEarn, out menu.team1Sprite, out menu.team2Sprite);
			menu.nextMatchButton = Child(root, "NextMatchButton");
			Child(menu.nextMatchButton, "NextMatchArrow");
			menu.restartMatchButton = Child(root, "RestartMatchButton");
		} },
		{ "SubMenus/MoreGamesMenu", root => {
			MoreGamesMenuListener menu = root.AddComponent<MoreGamesMenuListener>();
			menu.moreGamesSprite = Sprite(root, "MoreGamesSprite");
			menu.moreGamesSprite.gameObject.AddComponent<UIButton>();
		} },
		{ "SubMenus/MoreGamesSlidingMenu", root => {
			MoreGamesSlidingMenuManager menu = root.AddComponent<MoreGamesSlidingMenuManager>();
			menu.knobArrowSprite = Sprite(root, "KnobArrow");
			menu.slidingBackground = Child(root, "SlidingBackground");
			menu.transparentBackgroudImage = Child(root, "TransparentBackground");
			menu.facebookButton = Child(root, "FacebookButton");
			menu.rateUsButton = Child(root, "RateUsButton");
		} },
		{ "SubMenus/MatchSummary", root => {
			foreach (string widget in new string[] { "WonLogo", "LostLogo", "WonOrLost", "MatchDraw", "TournamentSubTitle", "MainMenuButton" })
				Sprite(root, widget).gameObject.AddComponent<MatchSummaryMenuListener>();
		} },
	};

	/// <summary>The prefab for a Resources path, or null when the game has none there.</summary>
	internal static GameObject Find(string path)
	{
		Action<GameObject> fill;
		if (!prefabs.TryGetValue(path, out fill))
			return null;
		string name = path.Substring(path.LastIndexOf('/') + 1);
		GameObject prefab = new GameObject(name);
		// The returned prefab object has no children of its own. Instead, each run of build calls
		// fill on a new root. A Unity prefab, by contrast, stores its hierarchy in the asset.
		prefab.build = () => {
			GameObject root = new GameObject(name);
			fill(root);
			return root;
		};
		return prefab;
	}

	internal static void BuildScene(string name)
	{
		// Only Menu and Basket_Match get objects in this stub. Any other scene name builds
		// nothing, whereas a Unity scene brings its saved objects with it.
		if (name == "Menu")
		{
			// If an object tagged UI is already present, it is kept, so loading Menu again adds no
			// second set of ad managers.
			if (GameObject.FindGameObjectWithTag("UI") == null)
			{
				GameObject ui = new GameObject("UI");
				ui.tag = "UI";
				ui.AddComponent<AdManager>();
				ui.AddComponent<AdmobUIManager>();
				ui.AddComponent<AmazonUIManager>();
				ui.AddComponent<ChartbhoostUIManager>();
				ui.AddComponent<UnityAdUIManager>();
				ui.AddComponent<AdColonyUIManager>();
				ui.AddComponent<PlayHavenUIManger>();
				ui.AddComponent<VungleUIManager>();
				ui.AddComponent<GooglePlayServicesManager>();
				Engine.Spawn(ui);
			}
			GameObject menuManager = new GameObject("MenuManager");
			menuManager.AddComponent<MenuManager>();
			Engine.Spawn(menuManager);
		}
		else if (name == "Basket_Match")
		{
			GameObject camera = new GameObject("Main Camera");
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			camera.AddComponent<InGameState>();
			Engine.Spawn(camera);
			GameObject joystick = new GameObject("MobileJoystick");
			joystick.tag = "MobileJoystick";
			Engine.Spawn(joystick);
		}
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		parent.transform.Add(child);
		return child;
	}

	static UILabel Label(GameObject parent, string name)
	{
		return Child(parent, name).AddComponent<UILabel>();
	}

	static UISprite Sprite(GameObject parent, string name)
	{
		return Child(parent, name).AddComponent<UISprite>();
	}

	/// <summary>The widgets both match-end menus show; the coins label also counts up.</summary>
	static void MatchEndWidgets(GameObject root, out UILabel goals, out UILabel team1, out UILabel team2, out UILabel coins, out UISprite flag1, out UISprite flag2)
	{
		goals = Label(root, "Goals");
		team1 = Label(root, "Team1");
		team2 = Label(root, "Team2");
		coins = Label(root, "CoinsEarn");
		coins.gameObject.AddComponent<NGUICountingLabelScript>();
		flag1 = Sprite(root, "Team1Flag");
		flag2 = Sprite(root, "Team2Flag");
	}

	/// <summary>The purchase scripts sit on a child and test their parent's clone name.</summary>
	static GameObject ShopDialog(GameObject root)
	{
		GameObject dialog = Child(root, "Dialog");
		dialog.AddComponent<ShopDialogListener>().alertBoxBody = Child(dialog, "AlertBoxBody");
		return dialog;
	}
}
