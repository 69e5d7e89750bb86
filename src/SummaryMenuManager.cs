/*
 * Shows the between-rounds or end-of-match scoreboard from static game state and decides what
 * comes after it. Start hides the mobile joystick, fills team names, flags and goals, and pops the
 * panel in. It then branches on GameConstants.CURRENT_ROUND_NUMBER: up to 4 it pauses the game,
 * and above 4 it shows the final summary, may offer a rating or remove-ads dialog and sends
 * first-match analytics. continueButtonClicked branches on the same round number and either
 * resumes play and restores the joystick, or opens the end menu for the current game mode and
 * switches ads to the game-over state. Both paths destroy the whole root object.
 */
using UnityEngine;
using System;

public class SummaryMenuManager : MonoBehaviour
{
	public UILabel title;
	public UILabel name_team1;
	public UILabel name_team2;
	public UILabel goals_team1;
	public UILabel goals_team2;
	public UISprite flag_team1;
	public UISprite flag_team2;
	public GameObject content;
	public GameObject background;
	private bool isHalfTime;
	/// <summary>
	/// Kept from Start so continueButtonClicked can re-enable it, because a tag lookup only finds
	/// active objects and Start deactivates it.
	/// </summary>
	GameObject mobileJoystick;

	void Start()
	{
		mobileJoystick = GameObject.FindGameObjectWithTag ("MobileJoystick");
		if (mobileJoystick != null) {
			mobileJoystick.SetActive(false);
		}
		updateData();
		content.SetActive(true);
		// ignoretimescale keeps this pop-in running after Time.timeScale is set to 0 just below.
		iTween.ScaleFrom(background, iTween.Hash("x", 0,"y", 0,"z", 0, "Time", 1,   "ignoretimescale",true));
		isHalfTime = false;
		if (GameConstants.CURRENT_ROUND_NUMBER <= 4)
		{
			// The shown round is one less than the counter, so CURRENT_ROUND_NUMBER 3 shows "Round
			// 2".
			title.text = "Round " + (GameConstants.CURRENT_ROUND_NUMBER - 1);
			Time.timeScale = 0;

		}
		else
		{
			title.text = "SUMMARY";
			Time.timeScale = 1;
			displayRateUsDialog ();
			CallAnanalytics();
		}
	}

	private void updateData()
	{
		name_team1.text = GameConstants.mySelectedTeam;
		name_team2.text = ControllerScript.team2;
		flag_team1.spriteName = GameConstants.mySelectedTeam;
		flag_team2.spriteName = ControllerScript.team2;
		goals_team1.text = "" + GameStatsScript.ownTeamGoals;
		goals_team2.text = "" + GameStatsScript.otherTeamGoals;
	}

	private void showContent()
	{
	}
	public void continueButtonClicked()
	{
		// Uses the same threshold as Start, so the rounds that were frozen there get their time
		// scale restored before the panel goes away.
		if (GameConstants.CURRENT_ROUND_NUMBER <= 4)
		{
			Time.timeScale = 1;
			Destroy (transform.root.gameObject);
			if (mobileJoystick != null) {
				mobileJoystick.SetActive(true);
			}
		}
		else
		{
			Debug.Log("game mode is " + GameModeManager.mode);
			if (GameModeManager.mode == GameModeManager.GameMode.QUICK_MATCH)
			{
				Instantiate(Resources.Load("SubMenus/MatchEndMenu_Quick"));
			}
			else if (GameModeManager.mode == GameModeManager.GameMode.KNOCKOUT)
			{
				Instantiate(Resources.Load("SubMenus/MatchEndMenu_Knockout"));
			}
			else if (GameModeManager.mode == GameModeManager.GameMode.TOURNAMENT)
			{
				Instantiate(Resources.Load("SubMenus/MatchEndMenu_Tournament"));
			}
		
			// The ad state is switched only when an object tagged UI exists, and that object must
			// carry an AdManager.
			GameObject uiObject =  GameObject.FindGameObjectWithTag("UI");
			if(uiObject != null)
			{
				AdConstants.currentState = AdConstants.States.OnGameover;
				uiObject.GetComponent<AdManager>().ChangeState();
			}
			// The end menu created above stays on screen once this root is gone; this path does
			// not re-enable the joystick.
			Destroy (transform.root.gameObject);



		}
		
	}

	private void displayRateUsDialog()
	{
		// Alternates by matches played: an even count offers a rating unless the user already
		// rated, an odd count offers ad removal while ads are still shown, and zero shows neither.
		// For example, 4 matches gives the rate dialog and 5 gives the remove-ads dialog.
		if (ControllerScript.totalNumberOfMatchesPlayed() != 0)
		{
			if (ControllerScript.totalNumberOfMatchesPlayed() % 2 == 0)
			{
				if (!ControllerScript.hasUserRatedApp())
				{
					Instantiate(Resources.Load("SubMenus/RateUsDialog"));
				}
			}
			else
			{
				if (StoreItemsManagerScript.shouldDisplayAds()) {
					Instantiate(Resources.Load("SubMenus/RemoveAdsDialog"));
				}
			}
		}

	}

	private void CallAnanalytics(){
		Debug.Log (ControllerScript.winningTeam);
		// A new player finishing their first match gets events with the firstimeplaying prefix,
		// and anyone else finishing their first match gets the same set without it, so a
		// completion reports through one branch only.
		if (GameAnalyticsManager.isUserCompleteingMatchFirstTime () && GameAnalyticsManager.isUserPlayingFirstTime ()) {
			if (isHalfTime) {	
				GameAnalyticsManager.SendCustomEvent("firstMatchComplete:firstimeplaying:mode:" + GameModeManager.mode);
			}else{	
				GameAnalyticsManager.SendCustomEvent("firstMatchComplete:firstimeplaying:firstMatchComplete");
				GameAnalyticsManager.userCompleteingMatchFirstTime();
				// A draw is tested before winningTeam is compared, so a draw never counts as a
				// win. Goal differences come out positive: own 3 and other 1 gives winGoalDiff:2,
				// and own 1 and other 3 gives loseGoalDiff:2.
				if(ControllerScript.matchDraw){
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:firstimeplaying:draw");
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:firstimeplaying:drawGoal:"+GameStatsScript.ownTeamGoals);
				}else if(ControllerScript.winningTeam.Equals(GameConstants.mySelectedTeam)){
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:firstimeplaying:win");
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:firstimeplaying:winGoal:"+GameStatsScript.ownTeamGoals);
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:firstimeplaying:winGoalDiff:"+(GameStatsScript.ownTeamGoals-GameStatsScript.otherTeamGoals));
				}else{
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:firstimeplaying:lose");
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:firstimeplaying:loseGoal:"+GameStatsScript.ownTeamGoals);
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:firstimeplaying:loseGoalDiff:"+(GameStatsScript.otherTeamGoals-GameStatsScript.ownTeamGoals));
				}
				
			}
		} else if (GameAnalyticsManager.isUserCompleteingMatchFirstTime()) {
			if (isHalfTime) {	
				GameAnalyticsManager.SendCustomEvent("firstMatchComplete:mode:" + GameModeManager.mode);
			}else{
				GameAnalyticsManager.SendCustomEvent("firstMatchComplete:firstMatchComplete");
				GameAnalyticsManager.userCompleteingMatchFirstTime();
				if(ControllerScript.matchDraw){
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:draw");
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:drawGoal:"+GameStatsScript.ownTeamGoals);
				}else if(ControllerScript.winningTeam.Equals(GameConstants.mySelectedTeam)){
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:win");
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:winGoal:"+GameStatsScript.ownTeamGoals);
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:winGoalDiff:"+(GameStatsScript.ownTeamGoals-GameStatsScript.otherTeamGoals));
				}else{
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:lose");
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:loseGoal:"+GameStatsScript.ownTeamGoals);
					GameAnalyticsManager.SendCustomEvent("firstMatchComplete:loseGoalDiff:"+(GameStatsScript.otherTeamGoals-GameStatsScript.ownTeamGoals));
				}
			}
		}
	}

}
