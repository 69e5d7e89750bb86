/*
 * Purchase dialog shared by several prefabs told apart by the parent's instance name. It scales in
 * and then freezes game time, starts the purchase that fits the dialog, and on success unlocks the
 * item and destroys the dialog. Inside the break-time video dialog, both closing and buying remove
 * ads show the summary menu.
 */
using UnityEngine;

public class ShopDialogListener : MonoBehaviour {

	public GameObject alertBoxBody;
	// Use this for initialization
	void Awake(){
		iTween.ScaleFrom(alertBoxBody, iTween.Hash("x", 0, "y", 0, "z", 0, "Time", 0.6f,"ignoretimescale",true));
		// Freezes time only after the 0.6 scale-in, which ignores the timescale.
		Invoke ("pauseGame", 0.6f);
	}

	void Start () {

	}

	private void pauseGame() {
		Time.timeScale = 0;
	}

	public void closeDialogButtonClicked() {
		if (gameObject.transform.parent.gameObject.name == "RemoveBreakTimeVideoDialog(Clone)") {
			// The break-time video dialog stands in front of the summary, so closing it brings the
			// summary menu up.
			Instantiate (Resources.Load ("Menus/SummaryMenu"));
		}
		Destroy (gameObject.transform.parent.gameObject);
	}

	public void confirmPurchaseButtonClicked() {
		// Keeps one subscription even after repeated taps.
		GameBillingManager.itemPurchaseSuccessfullEvent -= InappPurchaseSuccessfull;
		if (gameObject.transform.parent.gameObject.name == "UnlimitedEnergyDialog(Clone)") {
			GameBillingManager.itemPurchaseSuccessfullEvent += InappPurchaseSuccessfull;
			GameBillingManager.purchase (GameConstants.INAPPKEY_UNLIMITED_ENERGY);
			
		} else if (gameObject.transform.parent.gameObject.name == "RemoveAdsDialog(Clone)") {
			GameBillingManager.itemPurchaseSuccessfullEvent += InappPurchaseSuccessfull;
			GameBillingManager.purchase ("basketball2015.removeads");
		} else if( gameObject.transform.parent.gameObject.name == "RemoveBreakTimeVideoDialog(Clone)") {
			GameBillingManager.itemPurchaseSuccessfullEvent += InappPurchaseSuccessfull;
			GameBillingManager.purchase ("basketball2015.removeads");
		}
	}

	public void InappPurchaseSuccessfull(string itemKey) {
		Debug.Log ("InAppSuccessfull KEY " + itemKey);
		
		if (itemKey.Equals (GameConstants.INAPPKEY_UNLIMITED_ENERGY)) {
			StoreItemsManagerScript.unlockUnlimitedEnergy();
		}
		
		// Checked by parent name because two dialogs buy the same key and only this one shows the
		// summary afterwards.
		if (itemKey.Equals ("basketball2015.removeads") && gameObject.transform.parent.gameObject.name == "RemoveBreakTimeVideoDialog(Clone)") {
			StoreItemsManagerScript.turnOffAds();
			Instantiate(Resources.Load("Menus/SummaryMenu"));
		}

		if (itemKey.Equals ("basketball2015.removeads") && gameObject.transform.parent.gameObject.name == "RemoveAdsDialog(Clone)"){
			StoreItemsManagerScript.turnOffAds();
		} 

		// Destroying the root runs OnDestroy, which restores game time.
		Destroy (gameObject.transform.root.gameObject);
	}

	void OnDestroy(){
		// Unsubscribes so that later purchase events do not reach a destroyed dialog, and restores
		// the game time that pauseGame stopped.
		GameBillingManager.itemPurchaseSuccessfullEvent -= InappPurchaseSuccessfull;
		Time.timeScale = 1;
	}
}
