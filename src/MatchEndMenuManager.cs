/*
 * Shows the result of a quick match: Start compares the winning team with the player's team and
 * pays the quick-match win coins only on a win. It then fills in team names, flag sprites and the
 * score from InGameState on the main camera. Restart reloads the gameplay scene and quit loads the
 * menu scene, each after restoring normal time.
 */
using UnityEngine;

public class MatchEndMenuManager : MonoBehaviour 
{
	
	public UILabel goalsLabel;
	public UILabel team1Label;
	public UILabel team2Label;
	public UILabel coinsEarn;
	public UISprite team1Sprite;
	public UISprite team2Sprite;
	
	private bool isPlayerWonMatch = false;
	
	void Start () 
	{	
	
		if(ControllerScript.winningTeam.Equals(GameConstants.mySelectedTeam)) {
			isPlayerWonMatch = true;
		}
		
		// A loss pays nothing, so the coin label keeps the text the prefab gives it.
		if(isPlayerWonMatch == true)
		{
			coinsEarn.text = GameConstants.CoinsEarnQuickMatchWin.ToString();
			coinsEarn.gameObject.GetComponent<NGUICountingLabelScript>().endingValue = GameConstants.CoinsEarnQuickMatchWin;
			
			GameConstants.updateCoins(GameConstants.getCoins() + GameConstants.CoinsEarnQuickMatchWin);
		}

		team1Label.text = GameConstants.mySelectedTeam;
		team2Label.text = ControllerScript.team2;
		
		team1Sprite.spriteName = GameConstants.mySelectedTeam;
		team2Sprite.spriteName = ControllerScript.team2;
		
		// Scores 3 and 0 read "3-0".
		goalsLabel.text = Camera.main.GetComponent<InGameState>().score_local + "-" + Camera.main.GetComponent<InGameState>().score_visiting;
		
		dispayStoreItemDialog();
	}	
	

	
	public void restartButtonClicked()
	{ 
		Time.timeScale = 1;
		ControllerScript.LoadGamePlayScene();
	}
	
	public void tellFriendButtonClicked()
	{
	
	}
	
	public void QuitMatchButtonClicked()
	{
		Time.timeScale = 1;
		ControllerScript.LoadMenuScene();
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
	


	
}
