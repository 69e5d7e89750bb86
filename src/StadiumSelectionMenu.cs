/*
 * Lets the player pick one of three stadiums before a match. Start labels the stored choice and
 * removes the lock overlays of stadiums already unlocked. Stadium 1 is always open, while a locked
 * stadium 2 or 3 starts an in-app purchase whose success event unlocks and selects it. An accepted
 * choice goes on to the versus menu, and back returns to the levels menu matching
 * GameModeManager.mode.
 */
using UnityEngine;

public class StadiumSelectionMenu : MonoBehaviour 
{	
	private bool isStadium2Unlock;
	public GameObject nextButtonGameObject;
	public UILabel stadiumNameLabel;
	public GameObject lockStadium_2;
	public GameObject lockStadium_3;
	public GameObject menuItemsWidget;

	void Awake()
	{
		MenuManager.setVisibleAnimated(menuItemsWidget);
	}

	void Start () 
	{	
		isStadium2Unlock = false;

		// Stadium numbers 1 to 3 match the names used here and in the button handlers; any other
		// number leaves the label as the prefab has it.
		if(ControllerScript.getCurrentSelectedStadium() == 1)
		{
			stadiumNameLabel.text = "Toronto";
		}
		else if(ControllerScript.getCurrentSelectedStadium() == 2)
		{
			stadiumNameLabel.text = "Miami";
		}
		else if(ControllerScript.getCurrentSelectedStadium() == 3)
		{
			stadiumNameLabel.text = "Dallas";
		}

		
		// An overlay stays only while its stadium is locked.
		if(ControllerScript.isStadiumUnlock("stadium2"))
		{
			Destroy(lockStadium_2);
		}
		
		if(ControllerScript.isStadiumUnlock("stadium3"))
		{
			Destroy(lockStadium_3);
		}
	}
	
	public void stadiumOneButtonClicked() 
	{
		ControllerScript.setCurrentSelectedStadium(1);
		stadiumNameLabel.text = "Toronto";
		nextButtonClicekd();
	}
	
	public void stadiumTwoButtonClicked() 
	{
		if(ControllerScript.isStadiumUnlock("stadium2"))
		{
			ControllerScript.setCurrentSelectedStadium(2);
			stadiumNameLabel.text = "Miami";

			nextButtonClicekd();
		}
		else
		{
			// Removing before adding keeps one subscription even after several taps on a locked
			// stadium.
			GameBillingManager.itemPurchaseSuccessfullEvent -= new GameBillingManager.SuccessfullPurchaseEvent(InappPurchaseSuccessfull);
			GameBillingManager.itemPurchaseSuccessfullEvent += new GameBillingManager.SuccessfullPurchaseEvent(InappPurchaseSuccessfull);
			// Selection waits for InappPurchaseSuccessfull; nothing changes here unless the
			// purchase succeeds.
			GameBillingManager.purchase(GameConstants.INAPPKEY_MIAMI_STADIUM);
		}
	}
	
	public void stadiumThreeButtonClicked() 
	{
		if(ControllerScript.isStadiumUnlock("stadium3"))
		{
			ControllerScript.setCurrentSelectedStadium(3);
			stadiumNameLabel.text = "Dallas";
			nextButtonClicekd();
		}
		else
		{
			GameBillingManager.itemPurchaseSuccessfullEvent -= new GameBillingManager.SuccessfullPurchaseEvent(InappPurchaseSuccessfull);
			GameBillingManager.itemPurchaseSuccessfullEvent += new GameBillingManager.SuccessfullPurchaseEvent(InappPurchaseSuccessfull);
			GameBillingManager.purchase(GameConstants.INAPPKEY_DALLAS_STADIUM);

		}
	}
	
	public void backButtonClicked() 
	{		
		if(GameModeManager.mode == GameModeManager.GameMode.QUICK_MATCH)
		{
			Instantiate(Resources.Load("Menus/SelectionMenu"));
		}
		else if(GameModeManager.mode == GameModeManager.GameMode.KNOCKOUT)
		{
			Instantiate(Resources.Load("Menus/KnockoutLevelsMenu"));
		}
		else if(GameModeManager.mode == GameModeManager.GameMode.TOURNAMENT)
		{
			Instantiate(Resources.Load("Menus/TournamentLevelsMenu"));
		}
		Destroy(this.transform.root.gameObject);
	}
	
	public void nextButtonClicekd() 
	{	
		
		Instantiate(Resources.Load("Menus/VersusMenu"));
		Destroy(this.transform.root.gameObject);
	}
	
	/// <summary>
	/// Pays for a stadium with coins: subtracts its price from the balance, unlocks and selects it,
	/// removes its lock overlay, passes its name to CoinsAlertMenuListener and moves on to the
	/// versus menu.
	/// </summary>
	private void AlertDialogConfirmButtonClicked()
	{
		if(isStadium2Unlock)
		{
			GameConstants.updateCoins(GameConstants.getCoins() - GameConstants.coinsToUnlockStadium2);
			ControllerScript.unlockStadium("stadium2");
			ControllerScript.setCurrentSelectedStadium(2);
			Destroy(lockStadium_2);
			CoinsAlertMenuListener.itemName = "Miami";
			ControllerScript.setCurrentSelectedStadium(2);

			nextButtonClicekd();
		}
		else
		{
			GameConstants.updateCoins(GameConstants.getCoins() - GameConstants.coinsToUnlockStadium3);
			ControllerScript.unlockStadium("stadium3");
			ControllerScript.setCurrentSelectedStadium(3);
			Destroy(lockStadium_3);
			CoinsAlertMenuListener.itemName = "Dallas";
			ControllerScript.setCurrentSelectedStadium(3);

			nextButtonClicekd();
		}
	}
	
	private void AlertDialogCancelButtonClicked()
	{
		Destroy(this.transform.root.gameObject);
		
	}

	public void animateNextButton() 
	{
		iTween.ScaleFrom(nextButtonGameObject, iTween.Hash("x", 2, "y", 2, "z", 2, "Time", 1, "EaseType", "easeOutBounce"));	
	}


	/// <summary>
	/// Called by GameBillingManager with the bought key; each stadium key unlocks and selects that
	/// stadium, and the menu then moves on to the versus menu.
	/// </summary>
	public void InappPurchaseSuccessfull(string itemKey)
	{
		Debug.Log("InAppSuccessfull KEY " +itemKey);

		if(itemKey.Equals(GameConstants.INAPPKEY_MIAMI_STADIUM))
		{
			ControllerScript.unlockStadium("stadium2");
			ControllerScript.setCurrentSelectedStadium(2);
		}
		if(itemKey.Equals(GameConstants.INAPPKEY_DALLAS_STADIUM))
		{
			ControllerScript.unlockStadium("stadium3");
			ControllerScript.setCurrentSelectedStadium(3);
			
		}
		
		nextButtonClicekd();
	}
	
	void OnDestroy()
	{
		// The static events would otherwise keep a reference to this destroyed menu, and a later
		// purchase would call into it.
		AlertDialogManager.AlertDialogConfirmButtonClicked -= new AlertDialogManager.OnClickEvent(AlertDialogConfirmButtonClicked);
		AlertDialogManager.AlertDialogCancelButtonClicked -= new AlertDialogManager.OnClickEvent(AlertDialogCancelButtonClicked);
		GameBillingManager.itemPurchaseSuccessfullEvent -= new GameBillingManager.SuccessfullPurchaseEvent(InappPurchaseSuccessfull);

	}

}
