/*
 * Maps six continent buttons to map numbers 1 to 6, stores the choice on
 * LevelSelectionManager.instance and swaps this menu for the country selection menu. The back
 * button returns to the main menu and tells the ad manager the state changed.
 */
using UnityEngine;

public class MapSelectionMenuListener : MonoBehaviour {
	
	void Start () {
	}


	public void oneButtonClicked() 
	{
		openTeamSelectionMenuForContinent(1);
	}

	public void twoButtonClicked() 
	{
		openTeamSelectionMenuForContinent(2);
	}

	public void threeButtonClicked() 
	{
		openTeamSelectionMenuForContinent(3);
	}
	public void fourButtonClicked() 
	{
		openTeamSelectionMenuForContinent(4);
	}


	public void fiveButtonClicked() 
	{
		openTeamSelectionMenuForContinent(5);
	}

	public void sixButtonClicked() 
	{
		openTeamSelectionMenuForContinent(6);
	}

	public void backButtonClicked() 
	{
		GameObject uiObject = GameObject.FindGameObjectWithTag("UI"); 
		
		if(uiObject != null)
		{
			AdConstants.currentState = AdConstants.States.OnMainMenu;
			uiObject.GetComponent<AdManager>().ChangeState();
		}

		Instantiate(Resources.Load("Menus/MainMenu"));
		Destroy(this.transform.root.gameObject);
	}


	private void openTeamSelectionMenuForContinent(int continentNumber)
	{
		// The new menu's Start runs only after this method returns, so it runs after
		// selectedMapNumber is set on the next line.
		Instantiate(Resources.Load("Menus/CountrySelectionMenu"));
		LevelSelectionManager.instance.selectedMapNumber = continentNumber;
		Destroy(this.transform.root.gameObject);
	}
}
