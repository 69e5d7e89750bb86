/*
 * Drives the main menu: each navigation button opens another menu prefab from Resources, records
 * MAIN_MENU as MenuManager.previousState where a way back is needed, and destroys this menu's root
 * object. Start loads the player's saved team so PlayButtonClicked can choose between the
 * selection and team-selection menus. Other buttons send analytics events, open outside links, or
 * hand off to the ad and Google Play managers found on the object tagged "UI".
 */
using UnityEngine;

public class MainMenuListener : MonoBehaviour {

	public GameObject moreGamesButton;

	void Start () 
	{
		// Must run before PlayButtonClicked, which reads mySelectedTeam.
		GameConstants.loadMySelectedTeam();

		Time.timeScale = 1;

		iTween.ScaleFrom(moreGamesButton, iTween.Hash("x", 2, "y", 2, "z", 2, "Time", 1, "EaseType", "easeOutBounce"));
	
	}
	
	void Update()
	{
			
		// The Android back key is reported as KeyCode.Escape, so pressing it shows the dialog from
		// RateUsDialog.
		if( Input.GetKeyDown( KeyCode.Escape ) )
		{
			RateUsDialog();			
		}
	}
	
	public void RateUsButtonClicked()
	{
		// Records the rating before opening the store page; the same address goes both to the iOS
		// plugin and to Application.OpenURL.
		ControllerScript.userHasRatedApp();
		IOS_SocialPluginManagerScript.OpenAppstoreUrlForId (GameConstants.ratepopubUrl);
		Application.OpenURL (GameConstants.ratepopubUrl);

	}
	
	public void StoreButtonClicked()
	{
		Instantiate(Resources.Load("Menus/StoreMenu"));
		MenuManager.previousState = MenuManager.MenuState.MAIN_MENU;
		MenuManager.state = MenuManager.MenuState.STORE_MENU;
		// Destroying the root removes the whole main menu, not only the object holding this
		// script.
		Destroy(this.transform.root.gameObject);
	}

	public void PlayButtonClicked() 
	{

		GameAnalyticsManager.SendCustomEvent("mainmenu:play");

		// An empty string means no team has been chosen yet, so the player is sent to team
		// selection first.
		if(GameConstants.mySelectedTeam != string.Empty) 
		{
			MenuManager.state = MenuManager.MenuState.SELECTION_MENU;
			Instantiate(Resources.Load("Menus/SelectionMenu"));
		}
		else
		{
			MenuManager.state = MenuManager.MenuState.TEAM_SELECTION_MENU;
			Instantiate(Resources.Load("Menus/TeamSelectMenu"));
		}

		MenuManager.previousState = MenuManager.MenuState.MAIN_MENU;
		Destroy(this.transform.root.gameObject);
	}
	
	public void SettingsButtonClicked() 
	{
		GameAnalyticsManager.SendCustomEvent("mainmenu:settings");
		Instantiate(Resources.Load("SubMenus/SettingsMenu"));
	}

	public void MoreGamesButtonClicked() 
	{
			
		// With no object tagged "UI" found, the ad state is left unchanged.
		GameObject uiObject = GameObject.FindGameObjectWithTag("UI"); 

		if(uiObject != null)
		{
			AdConstants.currentState = AdConstants.States.OnMoreScreens;
			uiObject.GetComponent<AdManager>().ChangeState();
		}

	}

	public void FacebookButtonClicked() {
		GameAnalyticsManager.SendCustomEvent("mainmenu:facebookbutton");
		GoogleDataSave.OpenFacebookPage ();
	}


	public void LeaderboardButtonClicked() {
	
		GameAnalyticsManager.SendCustomEvent("mainmenu:leaderboardButton");
		
		
		// When not connected, the "leaderboard" argument is passed to the sign-in call; the board
		// is shown directly only on the connected path.
		if(GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<GooglePlayServicesManager>().intializeGooglePlayServices("leaderboard");
		}
		else
		{
			SA_Singleton<GooglePlayManager>.Instance.ShowLeaderBoardsUI();
		}
	}

	void OnClick() 
	{
	}

	public void RateUsDialog()
	{
		GameAnalyticsManager.SendCustomEvent("mainmenu:rateusdialog");
		AndroidDialog.Create("More Games" ,"Check our more games.");
	}
	

	public void  openBeachScoccer()
	{
		Application.OpenURL (AdConstants.moreGamesFeatureLink);
	}
	
	public void openPlayersAchievementMenu()
	{
		GameAnalyticsManager.SendCustomEvent("mainmenu:achievementmenu");
		MenuManager.state = MenuManager.MenuState.ACHIEVEMENT_MENU;
		MenuManager.previousState = MenuManager.MenuState.MAIN_MENU;

		Instantiate(Resources.Load("Menus/PlayerAchievementsMenu"));
		Destroy(this.transform.root.gameObject);
	}
	
	public void openStadiumSelectionMenu()
	{
		GameAnalyticsManager.SendCustomEvent("mainmenu:stadiummenu");
		MenuManager.state = MenuManager.MenuState.STADIUM_SELECTION_MENU;
		MenuManager.previousState = MenuManager.MenuState.MAIN_MENU;
		
		Instantiate(Resources.Load("Menus/StadiumSelectMenu"));
		Destroy(this.transform.root.gameObject);
	}
	
	public void moreByZalbeVelButtonClicked()
	{
		Application.OpenURL(AdConstants.moreGamesDeveloperAccountLink);
	}

}
