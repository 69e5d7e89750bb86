/*
 * One script on several summary-screen objects, branching on each object's name. Awake picks the
 * team sprites for the won and lost logos from ControllerScript and GameConstants and removes
 * whichever of the won/lost label or the draw label does not fit the result. Start freezes game
 * time from the lost logo, and a click on the main menu button loads the menu scene.
 */
using UnityEngine;

public class MatchSummaryMenuListener : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		if (gameObject.name == "WonLogo") {
			if(ControllerScript.winningTeam == GameConstants.mySelectedTeam){
				gameObject.GetComponent<UISprite> ().spriteName = GameConstants.mySelectedTeam;
			} else {
				gameObject.GetComponent<UISprite> ().spriteName = ControllerScript.team2;
			}
			
			// A draw overrides the winner check: this logo shows the player's team and the lost
			// logo the opponent.
			if (ControllerScript.matchDraw) {
				gameObject.GetComponent<UISprite> ().spriteName = GameConstants.mySelectedTeam;
			}
		} else if (gameObject.name == "LostLogo") {
			if( ControllerScript.winningTeam == GameConstants.mySelectedTeam ){
				gameObject.GetComponent<UISprite> ().spriteName = ControllerScript.team2;
			} else {
				gameObject.GetComponent<UISprite> ().spriteName = GameConstants.mySelectedTeam;
			}
			
			if (ControllerScript.matchDraw) {
				gameObject.GetComponent<UISprite> ().spriteName = ControllerScript.team2;
			}
		} else if(gameObject.name == "WonOrLost") {
			// Only one of WonOrLost and MatchDraw survives, chosen by matchDraw.
			if(ControllerScript.matchDraw){
				Destroy(gameObject);
			}
		} else if(gameObject.name == "MatchDraw") {
			if(!ControllerScript.matchDraw){
				Destroy(gameObject);
			}
		}
	}

	// Use this for initialization
	void Start () {
		if (gameObject.name == "TournamentSubTitle") {
			if (TorunametManagerScript.instance) {
				Debug.Log("Exists");
			} else {
				Debug.Log("Instance is null");
			}
			gameObject.GetComponent<UISprite>().alpha = 0;
			if (gameObject.name == "WonLogo") {
			}
		}

		if(gameObject.name == "RematchLabel") {
		}

		if(gameObject.name== "MainMenuButtonLabel") {
		}

		if(gameObject.name== "LostLogo") {
			// Freezes the scene behind the summary; this object alone does it, so the summary
			// needs a LostLogo for the pause to happen.
			Time.timeScale = 0;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick(){
		if (gameObject.name.Equals ("MainMenuButton")) {
			ControllerScript.LoadMenuScene();
		} else if (gameObject.name.Equals ("RematchButton")) {

		}
	}
}
