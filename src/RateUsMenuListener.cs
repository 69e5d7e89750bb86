/*
 * Opens the rating page, records that the user rated, and closes the popup; Later only closes it.
 */
using UnityEngine;

public class RateUsMenuListener : MonoBehaviour {

	void Start () {
	
	}
	
	public void RateNowButtonClicked() {
		Application.OpenURL (GameConstants.ratepopubUrl);
		ControllerScript.userHasRatedApp ();
		Destroy (transform.root.gameObject);
	}
	
	public void LaterButtonClicked() {
		Destroy (transform.root.gameObject);
	}
}
