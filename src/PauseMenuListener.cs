/*
 * Pause menu for a running match: Start hides the on-screen joystick, freezes game time and sets
 * the sound toggle from ControllerScript. Resume, Restart and End Match each restore time and the
 * joystick, or leave for the menu scene. Ending a knockout or tournament match saves that mode's
 * progress before the menu loads, and the matching cancel handlers reset it instead.
 */
using UnityEngine;

public class PauseMenuListener : MonoBehaviour {

	private GameObject mobileJoystick;
	public GameObject musicStatus;
	
	// Use this for initialization
	void Start () {
		// The joystick is kept in a field because FindGameObjectWithTag does not find inactive
		// objects, so it could not be found again after it is hidden.
		mobileJoystick = GameObject.FindGameObjectWithTag ("MobileJoystick");
		mobileJoystick.SetActive (false);
		Time.timeScale = 0;
		if (ControllerScript.isSoundOn ()) {
			musicStatus.gameObject.GetComponent<UISprite>().spriteName = "BtnOn";
		} else {
			musicStatus.gameObject.GetComponent<UISprite>().spriteName = "BtnOff";
		}
	}
	
	public void ResumeButtonClicked() {
		Time.timeScale = 1;
		// Destroy takes effect at the end of the frame, and the joystick is held by the field, so
		// re-enabling it after this call still works.
		Destroy (transform.root.gameObject);
		mobileJoystick.SetActive (true);
	}

	public void MusicStatus() {
		// The sprite name is the toggle's only record of state, so Start must set it to BtnOn or
		// BtnOff before the first tap.
		if (musicStatus.gameObject.GetComponent<UISprite>().spriteName == "BtnOn") {
			musicStatus.gameObject.GetComponent<UISprite>().spriteName = "BtnOff";
			ControllerScript.toggleSoundOnOff(false);
		} else {
			musicStatus.gameObject.GetComponent<UISprite>().spriteName = "BtnOn";
			ControllerScript.toggleSoundOnOff(true);
		}
	}

	public void EndMatchButtonClicked() {
		// The analytics event is split by whether this is the player's first session, before any
		// mode handling.
		if (GameAnalyticsManager.isUserPlayingFirstTime ()) {
			GameAnalyticsManager.SendCustomEvent("ManuallyEndMatch:firstTime");
		} else {
			GameAnalyticsManager.SendCustomEvent("ManuallyEndMatch:others");
		}
		// Quick and training matches keep no progress, so they go straight to the main menu.
		if (GameModeManager.mode == GameModeManager.GameMode.QUICK_MATCH || GameModeManager.mode == GameModeManager.GameMode.TRAINING) {
			Time.timeScale = 1;
			mobileJoystick.SetActive (true);
			MenuManager.state = MenuManager.MenuState.MAIN_MENU;
			ControllerScript.LoadMenuScene ();
		} else if (GameModeManager.mode == GameModeManager.GameMode.KNOCKOUT) {
			AlertDialogConfirmButtonClicked ();
		} else if (GameModeManager.mode == GameModeManager.GameMode.TOURNAMENT) {
					AlertDialogtournamentConfirmButtonClicked ();
		}
	}
		
	public void RestartButtonClicked(){
		Time.timeScale = 1;
		mobileJoystick.SetActive (true);
		ControllerScript.LoadGamePlayScene ();
	}

	private void AlertDialogConfirmButtonClicked() {
		Debug.Log ("onclick Event recieved in button listener");
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		GameConstants.SaveKnockoutStaticVariablesValue ();
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		ControllerScript.LoadMenuScene ();
	}	

	/// <summary>
	/// Unlike the confirm handler, this clears knockout progress instead of saving it.
	/// </summary>
	private void AlertDialogCancelButtonClicked() {
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		GameConstants.KnockoutQuitAndResetStaticVariables ();
		ControllerScript.LoadMenuScene ();
	}

	private void AlertDialogtournamentConfirmButtonClicked() {
		Debug.Log ("onclick Event recieved in button listener");
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		GameConstants.SavetournamentStaticVariablesValue ();
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		ControllerScript.LoadMenuScene ();
	}
	
	private void AlertDialogtournamentCancelButtonClicked() {
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		GameConstants.tournamentQuitAndResetStaticVariables ();
		ControllerScript.LoadMenuScene ();
	}

	/// <summary>
	/// Removing a handler that was never added is a no-op in C#, so these lines are harmless when
	/// no dialog hooked them up.
	/// </summary>
	void OnDestroy ()
	{
		Debug.Log ("Removed From Listener");
		AlertDialogManager.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
		AlertDialogManager.AlertDialogCancelButtonClicked -= AlertDialogCancelButtonClicked;
		AlertDialogManager.AlertDialogConfirmButtonClicked -= AlertDialogtournamentConfirmButtonClicked;
		AlertDialogManager.AlertDialogCancelButtonClicked -= AlertDialogtournamentCancelButtonClicked;
	}
}
