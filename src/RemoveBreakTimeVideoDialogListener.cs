/*
 * Purchase dialog that scales in, then freezes game time and switches AdManager to its levels-menu
 * state if a UI-tagged object exists. Confirm starts the purchase that matches the dialog's
 * instance name, and the success callback unlocks unlimited energy or turns off ads, then destroys
 * the dialog.
 */
using UnityEngine;

public class RemoveBreakTimeVideoDialogListener : MonoBehaviour {

	public GameObject alertBoxBody;

	void Awake(){
		iTween.ScaleFrom(alertBoxBody, iTween.Hash("x", 0, "y", 0, "z", 0, "Time", 0.6f,"ignoretimescale",true));
		// The delay matches the scale-in time, so the game pauses only after the dialog has
		// finished appearing.
		Invoke ("pauseGame", 0.6f);
		
		GameObject uiObject = GameObject.FindGameObjectWithTag ("UI");
		if (uiObject != null) {
			AdConstants.currentState = AdConstants.States.OnLevelsMenu;
			uiObject.GetComponent<AdManager> ().ChangeState ();
		}
	}

	void Start () {
	
	}

	private void pauseGame() {
		Time.timeScale = 0;
	}

	public void closeDialogButtonClicked() {
		// Destroys the parent, whose OnDestroy of this component restores game time.
		Destroy (gameObject.transform.parent.gameObject);
	}
	
	public void confirmPurchaseButtonClicked() {
		// Removing first keeps repeated taps from adding the handler twice and running the unlock
		// more than once.
		GameBillingManager.itemPurchaseSuccessfullEvent -= InappPurchaseSuccessfull;
		// Instantiate adds "(Clone)" to the name, so the prefab must be created at runtime for
		// either branch to match.
		if (gameObject.transform.parent.gameObject.name == "UnlimitedEnergyDialog(Clone)") {
			GameBillingManager.itemPurchaseSuccessfullEvent += InappPurchaseSuccessfull;
			GameBillingManager.purchase (GameConstants.INAPPKEY_UNLIMITED_ENERGY);

		} else if (gameObject.transform.parent.gameObject.name == "RemoveAdsDialog(Clone)") {
			GameBillingManager.itemPurchaseSuccessfullEvent += InappPurchaseSuccessfull;
			GameBillingManager.purchase ("basketball2015.removeads");
		}
	}
	
	public void InappPurchaseSuccessfull(string itemKey) {
		Debug.Log ("InAppSuccessfull KEY " + itemKey);
		
		if (itemKey.Equals (GameConstants.INAPPKEY_UNLIMITED_ENERGY)) {
			StoreItemsManagerScript.unlockUnlimitedEnergy();
		}
		
		if (itemKey.Equals ("basketball2015.removeads")) {
			StoreItemsManagerScript.turnOffAds();
		}
		
		// Destroys the root rather than the parent as close does.
		Destroy (gameObject.transform.root.gameObject);

	}

	/// <summary>
	/// Any destruction, whether by close or by purchase, restores game time and drops the purchase
	/// handler, so later purchases do not reach a destroyed dialog.
	/// </summary>
	void OnDestroy(){
				Time.timeScale = 1;
		GameBillingManager.itemPurchaseSuccessfullEvent -= InappPurchaseSuccessfull;
		}

}
