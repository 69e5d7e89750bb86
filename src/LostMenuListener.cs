using UnityEngine;

public class LostMenuListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void QuitTournament(){
		// The menu state and tournament statics are reset before the menu scene loads.
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		GameConstants.tournamentQuitAndResetStaticVariables();
		ControllerScript.LoadMenuScene();
	}
}
