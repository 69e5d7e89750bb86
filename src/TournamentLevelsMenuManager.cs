/*
 * Builds and shows the standings of a ten-team tournament and starts the player's next tournament
 * match. Start loads the saved tournament state through loadtournamentTeams, which draws a fresh
 * random field when the tournament is at match 0 with no teams. It then fills one ranking row per
 * team, hides the spare rows and flags as playing the team whose matchNumber equals the current
 * match. nextButtonClicked picks the first rival the host has not yet faced, stores it as the
 * opponent and opens stadium selection; at match 9 it only saves the state.
 */
using UnityEngine;
using System.Collections;
using System;
public class TournamentLevelsMenuManager : MainMenuListener {

	public UILabel matchTitleLabel;
	public UILabel matchSubTitleLabel;
	public GameObject[] tournamentTeamsRankingArray;
	public GameObject menuItemsWidget;

	private void Awake(){
	}

	public  void loadtournamentTeams(){
		GameConstants.LoadtournamentStaticVariablesValue ();
		matchTitleLabel.text = GameConstants.tournamentMatchNumber.ToString();
		Debug.Log ("enter in tournament playing teams.   2   ");
		if (GameConstants.tournamentMatchNumber == 0 && GameConstants.tournamentPlayingTeams.Count <= 0) {
			Debug.Log("checking tournament sledon ");
			tournamentRandomTeamSelection ();
		} else {
				
		}
	}

	void Start () {
		loadtournamentTeams ();
		Debug.Log ("enter in tournament playing teams.  1 ");

		for (int i=0; i<GameConstants.tournamentPlayingTeams.Count; i++) {
			Debug.Log ("enter in tournament teams rankings. " + tournamentTeamsRankingArray.Length);
			tournamentTeam t = (tournamentTeam) GameConstants.tournamentPlayingTeams[i];
			// Rows map to teams by index, so the array needs at least as many rows as there are
			// teams. Each row's labels are read in child order as win, lose, draw and points.
			tournamentTeamsRankingArray[i].GetComponentInChildren<UISprite>().spriteName = t.name;
			UILabel[] rankingLabels = tournamentTeamsRankingArray [i].GetComponentsInChildren<UILabel> ();
			rankingLabels [0].text = t.win.ToString ();
			rankingLabels [1].text = t.lose.ToString ();
			rankingLabels [2].text = t.draw.ToString ();
			rankingLabels [3].text = t.pointss.ToString ();
		}
		if (tournamentTeamsRankingArray.Length > GameConstants.tournamentPlayingTeams.Count) {
				// Hides rows from the last one down to the team count; for example, 12 rows and 10
				// teams hides rows 11 and 10.
				for(int i= tournamentTeamsRankingArray.Length-1;i>=GameConstants.tournamentPlayingTeams.Count;i-- ){
				tournamentTeamsRankingArray[i].SetActive(false);
			}

		}


		//highlight the row in tournament
		for (int i=0; i<GameConstants.tournamentPlayingTeams.Count; i++) {
			tournamentTeam t = (tournamentTeam) GameConstants.tournamentPlayingTeams[i];
			// Only the first team with a matching matchNumber is flagged, because the loop stops
			// there.
			if(t.matchNumber == GameConstants.tournamentMatchNumber){
				t.playing = true;
				break;
			}
		}
		Debug.Log(" Result " + GameConstants.tournamentMatchNumber + "  " + 9 );
	
	}
	



	public void nextButtonClicked(){
		Debug.Log ("next button cliekd.ed ");
		if(GameConstants.tournamentMatchNumber == 9){
			GameConstants.SavetournamentStaticVariablesValue();
		}else{
			for (int i=0; i<GameConstants.tournamentPlayingTeams.Count; i++) {
				tournamentTeam t = (tournamentTeam) GameConstants.tournamentPlayingTeams[i];
				// The host's own name is skipped. If every rival is already marked, the opponent
				// stays whatever was stored before.
				if(!t.alreadyPlayedWithHost && t.name!=GameConstants.mySelectedTeam){
					t.alreadyPlayedWithHost = true;
					GameConstants.tournamentOppenentTeam = t.name;
					Debug.Log("opponnet team is " + t.name + " myselectedteam " + GameConstants.mySelectedTeam);
					break;
				}
			}
			ControllerScript.team2 = GameConstants.tournamentOppenentTeam;
			MenuManager.state = MenuManager.MenuState.STADIUM_SELECTION_MENU;
			Instantiate (Resources.Load("Menus/StadiumSelectMenu") );
			Destroy (transform.root.gameObject);			
		}
		
	}
	
	public void backButtonClicked(){
		MenuManager.state = MenuManager.MenuState.SELECTION_MENU;
		Instantiate (Resources.Load("Menus/SelectionMenu") );
		Destroy (transform.root.gameObject);
	}

	private string[] reshuffle(string[] names)
	{
		// In-place Fisher-Yates shuffle. Random.Range with ints excludes its max, so r runs from t
		// to Length - 1, and the caller's array itself is reordered.
		for (int t = 0; t < names.Length; t++ )
		{
			string tmp = names[t];
			int r = UnityEngine.Random.Range(t, names.Length);
			names[t] = names[r];
			names[r] = tmp;
		}
		return names;
		
	}
	public void tournamentRandomTeamSelection()
	{
		string[] teamNames = ControllerScript.getArrayOfTeams();

		if (GameConstants.tournamentPlayingTeams == null) {
			Debug.Log(" tournament playing teams was null . ");	
			GameConstants.tournamentPlayingTeams = new System.Collections.ArrayList();
		}
		// The host is added first, ahead of the nine rivals.
		tournamentTeam hostTeam = new tournamentTeam (GameConstants.mySelectedTeam, 0, 10, true, 0, 0, 0, false);
		GameConstants.tournamentPlayingTeams.Add (hostTeam);
		teamNames = reshuffle(teamNames);
		// count walks the shuffled names and skips the host's name once, so the nine rivals come
		// from the first ten names. For example, with the host at position 4 the rivals are
		// positions 0-3 and 5-9.
		int count = 0;
		for (int i=0; i<9; i++) {
			if(teamNames[count].Equals(GameConstants.mySelectedTeam))
			{
				count++;
			}
			tournamentTeam rivalTeam = new tournamentTeam (teamNames[count],0, i, false, 0, 0, 0, false);
			GameConstants.tournamentPlayingTeams.Add (rivalTeam);
			count++;
		}
	
		
	}

}
