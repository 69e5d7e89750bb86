/*
 * Wraps the billing service. purchase raises itemPurchaseSuccessfullEvent only when the store
 * reports the product as paid and at least one handler is subscribed. UpdateStoreData turns each
 * owned product key into the matching local unlock flag.
 */
using UnityEngine;

/// <summary>
/// In-app purchases: asks the store, announces a paid purchase, and restores owned items.
/// </summary>
public class GameBillingManager {

	public delegate void SuccessfullPurchaseEvent(string key);
	public static event SuccessfullPurchaseEvent itemPurchaseSuccessfullEvent;

	public static void purchase(string key) {
		if (Billing.Purchase(key) && itemPurchaseSuccessfullEvent != null) {
			itemPurchaseSuccessfullEvent(key);
		}
	}

	public static void UpdateStoreData() {
		foreach (string key in Billing.OwnedProducts()) {
			if (key == GameConstants.INAPPKEY_UNLIMITED_ENERGY) {
				StoreItemsManagerScript.unlockUnlimitedEnergy();
			}
			// The remove-ads key is written out here rather than taken from GameConstants. An
			// owned key that matches none of the four tests is ignored.
			if (key == "basketball2015.removeads") {
				StoreItemsManagerScript.turnOffAds();
			}
			if (key == GameConstants.INAPPKEY_MIAMI_STADIUM) {
				ControllerScript.unlockStadium("stadium2");
			}
			if (key == GameConstants.INAPPKEY_DALLAS_STADIUM) {
				ControllerScript.unlockStadium("stadium3");
			}
		}
	}
}
