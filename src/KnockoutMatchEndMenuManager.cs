/*
 * Shows the result screen after a knockout match and settles its rewards and progress in Start,
 * which runs once when the menu appears. A win for the team in GameConstants.mySelectedTeam pays
 * the win coins. It then either moves on to the next match or, on the last match, ends the
 * knockout with a reset, a possible achievement and the victory menu. A loss pays the loss coins,
 * removes the next and restart buttons and shows a toast. The button handlers restore normal time,
 * set MenuManager.state to pick the next menu and leave through ControllerScript.LoadMenuScene.
 */
using UnityEngine;

public class KnockoutMatchEndMenuManager : MonoBehaviour

{ 

	public UILabel goalsLabel;
	public UILabel team1Label;
	public UILabel team2Label;
	public UILabel coinsEarn;

	public UISprite team1Sprite;
	public UISprite team2Sprite;

	public GameObject nextMatchButton;
	public GameObject restartMatchButton;

	/// <summary>
	/// Set once in Start and read again by QuitTournament to decide whether the knockout progress
	/// is discarded.
	/// </summary>
	private bool isPlayerWonMatch = false;

	void Start () 
	{
		// The iTween call below does not ignore the time scale, so normal time is restored before
		// it starts.
		Time.timeScale = 1;
		if(ControllerScript.winningTeam.Equals(GameConstants.mySelectedTeam)) {
			isPlayerWonMatch = true;
		}

		if(isPlayerWonMatch == false)
		{
			Destroy(nextMatchButton);
			Destroy(restartMatchButton);
			
			ToastDialogManager.message = "Oops.. Knocked Out.";
			
			Instantiate(Resources.Load("SubMenus/Toast"));
			
			// The label text, the counting label's end value and the amount added to the saved
			// balance all use the same loss reward.
			coinsEarn.text = GameConstants.coinsEarnKnockoutLose.ToString();
			coinsEarn.gameObject.GetComponent<NGUICountingLabelScript>().endingValue = GameConstants.coinsEarnKnockoutLose;
			
			GameConstants.updateCoins(GameConstants.getCoins() + GameConstants.coinsEarnKnockoutLose);
		}
		else
		{
			// Bounces the first child of the next-match button in a loop, starting each cycle from
			// a local y of 73.
			iTween.MoveFrom( nextMatchButton.gameObject.transform.GetChild(0).gameObject,
		                iTween.Hash( "y", 73, "loopType", "loop", "isLocal",true, "Time", 1f ) );
		}
		
		
		if(isPlayerWonMatch == true)
		{
			coinsEarn.text = GameConstants.coinsEarnKnockoutWin.ToString();
			coinsEarn.gameObject.GetComponent<NGUICountingLabelScript>().endingValue = GameConstants.coinsEarnKnockoutWin;
			
			GameConstants.updateCoins(GameConstants.getCoins() + GameConstants.coinsEarnKnockoutWin);
			
			// Match numbers count from zero, so with knockoutTotalMatches of 4 a win at number 3
			// ends the knockout, while a win at number 2 moves to 3 and saves it.
			if(GameConstants.knockoutMatchNumber == GameConstants.knockoutTotalMatches-1)
			{
				Destroy(nextMatchButton);
				Destroy(restartMatchButton);
				GameAnalyticsManager.SendCustomEvent("knockoutWin");
				
				// Resetting here means a finished knockout leaves no saved progress behind.
				GameConstants.KnockoutQuitAndResetStaticVariables();
			
				// The achievement dialog and unlock happen only the first time the knockout is
				// won.
				if(AchievementManager.IsAchievementUnlock(AchievementManager.AchievementNames.WINKNOCKOUT) == false)
				{
					Instantiate(Resources.Load("SubMenus/AchievementDialog"));
	    			AchievementManager.UnlockAchievement(AchievementManager.AchievementNames.WINKNOCKOUT);
				}

				Instantiate(Resources.Load("Menus/VictoryMenu"));
			}
			else
			{
				GameConstants.knockoutMatchNumber++;
				GameConstants.SaveKnockoutStaticVariablesValue();
			}
		}
		Debug.Log(GameConstants.knockoutMatchNumber + " " + GameConstants.knockoutTotalMatches);
		
		team1Label.text = GameConstants.mySelectedTeam;
		team2Label.text = ControllerScript.team2;
		
		team1Sprite.spriteName = GameConstants.mySelectedTeam;
		team2Sprite.spriteName = ControllerScript.team2;
		
		// Shows the two scores read from InGameState on the main camera; scores 2 and 1 read
		// "2-1".
		goalsLabel.text = Camera.main.GetComponent<InGameState>().score_local + "-" + Camera.main.GetComponent<InGameState>().score_visiting;
		
		dispayStoreItemDialog();
		
	}	
	
	public void restartButtonClicked()
	{ 
		Time.timeScale = 1;
	}
	
	/// <summary>
	/// Setting VERSUS_MENU before loading the menu scene makes that menu open next, with the match
	/// number already advanced in Start.
	/// </summary>
	public void nextMatchButtonClicked()
	{
		Time.timeScale = 1;
		MenuManager.state = MenuManager.MenuState.VERSUS_MENU;
		ControllerScript.LoadMenuScene();
	}
	
	public void tellFriendButtonClicked()
	{
	
	}
	
	public void QuitMatchButtonClicked()
	{
		Time.timeScale = 1;
		QuitTournament();
	}
	
	private void dispayStoreItemDialog()
	{
		if(ControllerScript.winningTeam.Equals(GameConstants.mySelectedTeam))
			return;
		if(ControllerScript.totalNumberOfMatchesPlayed()%2==0)
		{
			if(StoreItemsManagerScript.isUnlimitedEnergyUnlocked() == false) {
			}
			else if(StoreItemsManagerScript.isPerfectSnatchUnlocked() == false)
			{
			}
		}
		else
		{
			if(StoreItemsManagerScript.isPerfectSnatchUnlocked() == false)
			{
			}
			else if(StoreItemsManagerScript.isUnlimitedEnergyUnlocked() == false) {
			}
		}
	}

	/// <summary>
	/// After a win the progress was already saved or reset in Start, so only a loss clears it here.
	/// </summary>
	private void QuitTournament()
	{
	
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;

		if(isPlayerWonMatch == false)
			GameConstants.KnockoutQuitAndResetStaticVariables();

		ControllerScript.LoadMenuScene();
	}
	
	/// <summary>
	/// Keeps the saved knockout progress and returns to the main menu.
	/// </summary>
	private void AlertDialogConfirmButtonClicked()
	{
		Debug.Log("onclick Event recieved in button listener");
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		GameConstants.SaveKnockoutStaticVariablesValue();
		ControllerScript.LoadMenuScene();
	}
	
	/// <summary>
	/// Discards the knockout progress before returning to the main menu.
	/// </summary>
	private void AlertDialogCancelButtonClicked()
	{	
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		GameConstants.KnockoutQuitAndResetStaticVariables();
	
		ControllerScript.LoadMenuScene();
	}
	
	private void AlertDialogDeductCoinsConfirmButonClicked()
	{
	}
	
	private void AlertDialogDeductCoinsCancelButtonClicked()
	{

	}

	void OnDestroy()
	{
		Debug.Log("Removed From Listener");
		AlertDialogManager.AlertDialogConfirmButtonClicked -= new AlertDialogManager.OnClickEvent(AlertDialogConfirmButtonClicked);
	}


}
