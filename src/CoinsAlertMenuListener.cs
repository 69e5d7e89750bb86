/*
 * Shows a not-enough-coins alert for an item, using the static itemName and itemCost that the
 * caller sets before creating the prefab, because Start reads them once. OK replaces the open
 * selection or stadium selection menu with the store and records where to return, and Cancel only
 * closes the alert.
 */
using UnityEngine;

public class CoinsAlertMenuListener : MonoBehaviour {

	public static string itemName;
	public static int itemCost;

	public UILabel itemNameLabel;
	public UILabel itemCostLabel;
	public UILabel descriptionLabel;
	public GameObject alertBoxBody;

	void Awake(){
		// Grows the body from zero scale; ignoretimescale keeps the animation running while
		// Time.timeScale is 0.
		iTween.ScaleFrom(alertBoxBody, iTween.Hash("x", 0, "y", 0, "z", 0, "Time", 0.6f,"ignoretimescale",true));
	}

	void Start () {
		// Example: cost 500 with 320 coins shows "180 More Needed".
		int deficientCoins = itemCost - GameConstants.getCoins ();

		itemNameLabel.text = itemName;
		itemCostLabel.text = string.Empty + itemCost;
		descriptionLabel.text = string.Empty + deficientCoins + " More Needed";
	}

	public void OKButtonClicked() {
		Debug.Log ("CURRENT STATE " + MenuManager.state + "  " + MenuManager.MenuState.SELECTION_MENU);
		
		if (MenuManager.state == MenuManager.MenuState.SELECTION_MENU) {
			Debug.Log ("destory selection menu ");
			Destroy (GameObject.FindGameObjectWithTag ("SelectionMenu"));

		} else if (MenuManager.state == MenuManager.MenuState.STADIUM_SELECTION_MENU) {
			Destroy (GameObject.FindGameObjectWithTag ("StadiumSelectionMenu"));
		}
		
		// This must run before state is set to STORE_MENU, or the menu to return to is lost.
		MenuManager.previousState = MenuManager.state;
		Instantiate (Resources.Load ("Menus/StoreMenu"));
		MenuManager.state = MenuManager.MenuState.STORE_MENU;
		Destroy (transform.root.gameObject);

	}

	public void CancelButtonClicked() {
		Destroy (transform.root.gameObject);
	}
}
