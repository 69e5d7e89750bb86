/*
 * Runs the settings dialog, whose toggle sprites double as the switch state. Start sets each to
 * "BtnOn" or "BtnOff" from ControllerScript, and each click flips the sprite and saves the new
 * value. The knockout and tournament reset buttons share one alert dialog through static
 * AlertDialogManager events, and isKnockoutAlertDialog tells the shared handlers which progress to
 * wipe or save. ChangeTeam leaves for team selection and removes the main menu behind it.
 */
using UnityEngine;

public class SettingsMenuListener : MonoBehaviour 
{
	public GameObject musicStatus;
	public GameObject shareStatus;
	public GameObject selectedTeam;
	/// <summary>
	/// Set by the reset method that opened the dialog and read when the dialog answers.
	/// </summary>
	private bool isKnockoutAlertDialog;

	
	void Start () 
	{

		Debug.Log(this);

		Debug.Log("settings menu called. ");
		
		// An empty team name means none has been chosen, so the team badge is hidden.
		if(GameConstants.mySelectedTeam == string.Empty) 
		{
			selectedTeam.SetActive(false);
		}
		else 
		{
			selectedTeam.GetComponent<UISprite>().spriteName = GameConstants.mySelectedTeam;
		}

		if(ControllerScript.isFacebookSharingEnabled())
		{
			shareStatus.gameObject.GetComponent<UISprite>().spriteName = "BtnOn";
		}
		else
		{
			shareStatus.gameObject.GetComponent<UISprite>().spriteName = "BtnOff";
		}
		
		if(ControllerScript.isSoundOn()) 
		{
			musicStatus.gameObject.GetComponent<UISprite>().spriteName = "BtnOn";
		}
		else 
		{
			musicStatus.gameObject.GetComponent<UISprite>().spriteName = "BtnOff";
		}
	
	}
	
	void OnClick() 
	{
	}
	
	public void ResetKnockout()
	{
		// Set before the dialog opens, because the confirm and cancel handlers learn which reset
		// was asked only through this field.
		isKnockoutAlertDialog = true;
		
		// Removing before adding keeps one subscription on repeated calls; OnDestroy removes it.
		AlertDialogManager.AlertDialogConfirmButtonClicked -= new AlertDialogManager.OnClickEvent(AlertDialogConfirmButtonClicked);
		AlertDialogManager.AlertDialogCancelButtonClicked -= new AlertDialogManager.OnClickEvent(AlertDialogCancelButtonClicked);
		AlertDialogManager.AlertDialogConfirmButtonClicked += new AlertDialogManager.OnClickEvent(AlertDialogConfirmButtonClicked);
		AlertDialogManager.AlertDialogCancelButtonClicked += new AlertDialogManager.OnClickEvent(AlertDialogCancelButtonClicked);
		AlertDialogManager.descriptionText = "All your progress will be lost ? ";
		AlertDialogManager.enableCloseButton = true;
		
		Instantiate(Resources.Load("SubMenus/AlertDialog"));
	
	}
	
	/// <summary>
	/// Same as ResetKnockout with the flag cleared, so the answer applies to tournament progress.
	/// </summary>
	public void ResetTournament()
	{
		
		isKnockoutAlertDialog = false;

		AlertDialogManager.AlertDialogConfirmButtonClicked -= new AlertDialogManager.OnClickEvent(AlertDialogConfirmButtonClicked);
		AlertDialogManager.AlertDialogCancelButtonClicked -= new AlertDialogManager.OnClickEvent(AlertDialogCancelButtonClicked);
		AlertDialogManager.AlertDialogConfirmButtonClicked += new AlertDialogManager.OnClickEvent(AlertDialogConfirmButtonClicked);
		AlertDialogManager.AlertDialogCancelButtonClicked += new AlertDialogManager.OnClickEvent(AlertDialogCancelButtonClicked);
		AlertDialogManager.descriptionText = "All your progress will be lost ? ";
		AlertDialogManager.enableCloseButton = true;
		
		Instantiate(Resources.Load("SubMenus/AlertDialog"));
	}

	public void CloseDialog() 
	{
		Destroy(this.transform.root.gameObject);
	}
	
	public void MusicStatus () 
	{
		// The sprite name is the state read here, so Start must already have set it from the
		// stored value.
		if(musicStatus.gameObject.GetComponent<UISprite>().spriteName == "BtnOn")
		{
			musicStatus.gameObject.GetComponent<UISprite>().spriteName = "BtnOff";
			ControllerScript.toggleSoundOnOff(false);
		}
		else
		{
			musicStatus.gameObject.GetComponent<UISprite>().spriteName = "BtnOn";
			ControllerScript.toggleSoundOnOff(true);
		}
	}
	
	public void facebookShareStatus () {
		if(shareStatus.gameObject.GetComponent<UISprite>().spriteName == "BtnOn")
			{
			shareStatus.gameObject.GetComponent<UISprite>().spriteName = "BtnOff";
			// Sharing is stored as 0 for off and 1 for on, while sound takes a bool.
			ControllerScript.toggleFacebookSharingOnOff(0);
			
		}
		else
		{
			shareStatus.gameObject.GetComponent<UISprite>().spriteName = "BtnOn";
			ControllerScript.toggleFacebookSharingOnOff(1);
		}
	}
	
	public void RestorePurchases()
	{
		GameBillingManager.UpdateStoreData();
	}
	
	public void OpenTutorial()
	{
		Instantiate(Resources.Load("SubMenus/TutorialMenu"));
	}
	
	public void OpenLeaderboard()
	{
		// When not connected, Google Play services are started with the "leaderboard" argument;
		// otherwise the board with the id "leaderboard_score" is shown.
		if(GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED)
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<GooglePlayServicesManager>().intializeGooglePlayServices("leaderboard");
		}
		else
		{
			SA_Singleton<GooglePlayManager>.instance.showLeaderBoard("leaderboard_score");
		}
	}

	private void AlertDialogConfirmButtonClicked()
	{
		if(isKnockoutAlertDialog)
		{
			GameConstants.KnockoutQuitAndResetStaticVariables();
			
		}
		else
		{
			GameConstants.tournamentQuitAndResetStaticVariables();
			
		}
		// Both answers leave MenuManager in SETTING_MENU.
		MenuManager.state = MenuManager.MenuState.SETTING_MENU;
	}
	
	private void AlertDialogCancelButtonClicked()
	{
		if(isKnockoutAlertDialog)
		{
			// Cancel keeps the progress and saves it as it is; confirm wipes it, as the dialog warns.
			GameConstants.SaveKnockoutStaticVariablesValue();
			
		}
		else
		{
			GameConstants.SavetournamentStaticVariablesValue();
			
		}
		MenuManager.state = MenuManager.MenuState.SETTING_MENU;
	}
	
	public void ChangeTeam() 
	{
		MenuManager.state = MenuManager.MenuState.TEAM_SELECTION_MENU;
		Instantiate(Resources.Load("Menus/TeamSelectMenu"));
		
		//previous state of teamselectionmenu is settings
		MenuManager.previousState = MenuManager.MenuState.SETTING_MENU;
		Destroy(this.transform.root.gameObject);
		
		//destroy main menu
		GameObject mainMenuObject = GameObject.FindGameObjectWithTag("MainMenu");
		if(mainMenuObject != null)
			Destroy(mainMenuObject);
	}

	/// <summary>
	/// Without this, the static events would keep calling handlers on this destroyed object.
	/// </summary>
	private void OnDestroy()
	{
		AlertDialogManager.AlertDialogConfirmButtonClicked -= new AlertDialogManager.OnClickEvent(AlertDialogConfirmButtonClicked);
		AlertDialogManager.AlertDialogCancelButtonClicked -= new AlertDialogManager.OnClickEvent(AlertDialogCancelButtonClicked);
	}
}
