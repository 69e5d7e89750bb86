/*
 * Lets the player pick their own team, either by stepping through the team list with arrows or by
 * tapping a flag, and then moves on to the selection menu. The current pick lives in
 * GameConstants.mySelectedTeam, while prevSelectedTeam holds the team that was set when the menu
 * opened. On next, a first pick is saved at once and an unchanged pick just moves on. A changed
 * pick opens an alert dialog: confirm saves it and resets knockout and tournament progress, and
 * cancel restores the old team. Each of these ends in OpenSelectionMenu, whose destroy runs
 * OnDestroy to drop the dialog handlers.
 */
using UnityEngine;

public class TeamSelectionMenuListener : MonoBehaviour {
        public UISprite team1Logo;
        /// <summary>
        /// Position of the shown team in arrayOfTeamLogo; the arrows wrap it and a flag tap sets it
        /// directly.
        /// </summary>
        private int indexOfTeam1;
        private string[] arrayOfTeamLogo;
		/// <summary>
		/// The team set when the menu opened; null or empty means no team had been chosen yet.
		/// </summary>
		private string prevSelectedTeam;
		public UILabel teamName;
	    

        void Start()	
        {   
           prevSelectedTeam = GameConstants.mySelectedTeam;
           arrayOfTeamLogo = ControllerScript.getArrayOfTeams();
            if(string.IsNullOrEmpty(GameConstants.mySelectedTeam))
            {
                GameConstants.mySelectedTeam = arrayOfTeamLogo[0];
                
            }
			team1Logo.spriteName = GameConstants.mySelectedTeam;
			// IndexOf gives -1 when the name is not in the list, and the next down arrow then
			// shows the first team while the next up arrow shows the last.
			indexOfTeam1 = System.Array.IndexOf(arrayOfTeamLogo, GameConstants.mySelectedTeam);

        }

        /// <summary>
        /// Dispatches on the clicked object's own name, so one listener script can sit on several
        /// buttons.
        /// </summary>
        void OnClick()
        {
            if(gameObject.name.Equals("DownArrow_1"))
            {
                downArrowClicked();
            }
            else if(gameObject.name.Equals("UpArrow_1"))
            {
                upArrowClicked();
            }
            else if(gameObject.name.Equals("StartButton"))
            {
            }
            else if(gameObject.name.Equals("BackButton"))
            {
            }
            

        }

        public void downArrowClicked()
        {
           int firstIndex = 0;
            
            // Wraps past the end: with ten teams, index 9 steps to 10 and falls back to 0.
            if (++indexOfTeam1 >= arrayOfTeamLogo.Length)
            {
                indexOfTeam1 = firstIndex;
            }
            Debug.Log("idnex2" + indexOfTeam1);
			team1Logo.spriteName = arrayOfTeamLogo[indexOfTeam1 % arrayOfTeamLogo.Length];
            GameConstants.mySelectedTeam = arrayOfTeamLogo[indexOfTeam1 % arrayOfTeamLogo.Length];
			// The logo is collapsed to zero scale and tweened back to full size, which gives a
			// quick pop on each change.
			team1Logo.gameObject.transform.localScale = new Vector3 (0,0,0);
			iTween.ScaleTo (team1Logo.gameObject, iTween.Hash("x", 1,"y", 1,"z", 1, "Time", 0.05f));
			GameConstants.loadMySelectedTeam();
        }


        public void upArrowClicked()
        {
            int firstIndex = 0;
           
            
            // Wraps before the start: index 0 steps to -1 and becomes Length - 1.
            if (--indexOfTeam1 < firstIndex)
            {
                indexOfTeam1 = arrayOfTeamLogo.Length - 1;
            }


			team1Logo.spriteName = arrayOfTeamLogo[indexOfTeam1%arrayOfTeamLogo.Length];
            GameConstants.mySelectedTeam = arrayOfTeamLogo[indexOfTeam1 % arrayOfTeamLogo.Length];
			team1Logo.gameObject.transform.localScale = new Vector3 (0,0,0);
			iTween.ScaleTo (team1Logo.gameObject, iTween.Hash("x", 1,"y", 1,"z", 1, "Time", 0.05f,"EaseType","easeOutBounce"));
        }
		
		public void backButtonClicked(int backButton){
			// Returns to the menu recorded in MenuManager.previousState. Coming from settings
			// creates both the settings submenu and the main menu, and any state other than
			// settings or main falls back to the selection menu.
			if (MenuManager.previousState == MenuManager.MenuState.SETTING_MENU) {
				Instantiate (Resources.Load("SubMenus/SettingsMenu"));
				Instantiate (Resources.Load("Menus/MainMenu"));
					
			}else if(MenuManager.previousState == MenuManager.MenuState.MAIN_MENU){
				Instantiate (Resources.Load("Menus/MainMenu"));
			}else{
				Instantiate (Resources.Load("Menus/SelectionMenu"));
			}
			Destroy (transform.root.gameObject);
		}
		
		public void nextButtonClicked(){
			// The sprite name is the team name, so whatever the arrows or a flag last displayed
			// becomes the pick.
			GameConstants.mySelectedTeam = team1Logo.spriteName;

			// A save happens here only for a first pick; a changed pick is saved only on confirm,
			// and an unchanged pick needs no save.
			if(string.IsNullOrEmpty(prevSelectedTeam)){
				GameConstants.saveMySelectedTeam();
				GameAnalyticsManager.SendCustomEvent("teamSelectionMenu:firstTeam:" + GameConstants.mySelectedTeam);
				OpenSelectionMenu();
			}else if(!prevSelectedTeam.Equals(GameConstants.mySelectedTeam)){
				// Removed before they are added, so a dialog shown again keeps one pair; OnDestroy
				// removes it, so a destroyed menu gets no later callbacks.
				AlertDialogManager.AlertDialogConfirmButtonClicked -= new AlertDialogManager.OnClickEvent(AlertDialogConfirmButtonClicked);
				AlertDialogManager.AlertDialogCancelButtonClicked -= new AlertDialogManager.OnClickEvent(AlertDialogCancelButtonClicked);
				AlertDialogManager.AlertDialogConfirmButtonClicked += new AlertDialogManager.OnClickEvent(AlertDialogConfirmButtonClicked);
				AlertDialogManager.AlertDialogCancelButtonClicked += new AlertDialogManager.OnClickEvent(AlertDialogCancelButtonClicked);
				AlertDialogManager.descriptionText = "knockouts, tournaments will be reset. ? ";
				AlertDialogManager.enableCloseButton = true;
				Instantiate(Resources.Load("SubMenus/AlertDialog"));
				Debug.Log(" -------------- 2 --------------");
			}else{
				Debug.Log(" -------------- 3 --------------");
				OpenSelectionMenu();
			}	
			
			
		}
		public void sliderFlagButtonClicked(GameObject flag){
			// The flag's GameObject name must match a team name. Syncing the index lets the arrows
			// continue from the tapped flag, and an unknown name gives -1.
			team1Logo.spriteName = flag.name;
			teamName.text = flag.name;
			GameConstants.mySelectedTeam = flag.name;
			indexOfTeam1 = System.Array.IndexOf(arrayOfTeamLogo, flag.name);
		}
		
		
		private void AlertDialogConfirmButtonClicked()
		{
			GameConstants.saveMySelectedTeam();
			GameAnalyticsManager.SendCustomEvent("teamSelectionMenu:changeTeam:" + GameConstants.mySelectedTeam);
			// Changing team discards knockout and tournament progress, as the dialog text warns,
			// and this happens after the new team is saved.
			GameConstants.KnockoutQuitAndResetStaticVariables();
			GameConstants.tournamentQuitAndResetStaticVariables();

			OpenSelectionMenu();
		}

		/// <summary>
		/// Cancel puts the saved team back in memory and still moves on.
		/// </summary>
		private void AlertDialogCancelButtonClicked()
		{
			GameConstants.mySelectedTeam = prevSelectedTeam;
			OpenSelectionMenu();

		} 

		private void OpenSelectionMenu()
		{
			Instantiate(Resources.Load("Menus/SelectionMenu"));
			// previousState must be copied before state is overwritten; otherwise the menu that
			// was open before is lost.
			MenuManager.previousState = MenuManager.state;
			MenuManager.state = MenuManager.MenuState.SELECTION_MENU;
			// Destroying the root runs OnDestroy, which unsubscribes the dialog handlers.
			Destroy(transform.root.gameObject);

		}

		private void OnDestroy()
		{
			Debug.Log("Removed From Listener");
			// Removing a handler that was never added does nothing in C#, so this also works on
			// paths that never showed the dialog.
			AlertDialogManager.AlertDialogConfirmButtonClicked -=  new AlertDialogManager.OnClickEvent(AlertDialogConfirmButtonClicked);
			AlertDialogManager.AlertDialogCancelButtonClicked -=  new AlertDialogManager.OnClickEvent(AlertDialogCancelButtonClicked);

		}
    }
