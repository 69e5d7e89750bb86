/*
 * Closes the half-time menu and sets game time running again.
 */
using UnityEngine;

public class HalfTimeMenuListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void startMatchButtonClicked() {
		Time.timeScale = 1;
		Destroy (gameObject.transform.root.gameObject);
	}

}
