/*
 * Runs a sliding side menu that pauses the game while open: opening sets Time.timeScale to 0 and
 * slides the panel in, and closing restores time and slides it out. The tweens ignore the time
 * scale so they still play while paused, and the Facebook and rate buttons appear only when the
 * slide-in completes. In the "Basket_Match" scene the joystick is hidden while the menu is open
 * and shown again on close or destroy.
 */
using UnityEngine;

public class MoreGamesSlidingMenuManager : MonoBehaviour {

	public UISprite knobArrowSprite;
	public GameObject slidingBackground;
	public GameObject transparentBackgroudImage;

	public GameObject facebookButton;
	public GameObject rateUsButton;

	private bool isMenuOpen;
	private GameObject joystick;
	void Awake () 
	{
		Debug.Log("--->>> " +Application.loadedLevelName);
		if(Application.loadedLevelName.Equals("Basket_Match"))
		{
			// The joystick is looked up only in this scene, and each later use repeats the same
			// scene check.
			joystick = GameObject.FindGameObjectWithTag("MobileJoystick"); 
		}

		facebookButton.SetActive(false);
		rateUsButton.SetActive(false);
		
		// Starting closed also sets Time.timeScale to 1 as soon as this menu is created.
		closeSlidingMenu(true);
	}
	
	void Start () 
	{
	}

	public void knobArrowButtonClicked() 
	{
		if(isMenuOpen)
		{
			closeSlidingMenu(true);
		}
		else
		{
			openSlidingMenu(true);
		}
	}

	public void facebookButtonClicked() 
	{
		GoogleDataSave.OpenFacebookPage ();
	}
	
	public void rateusButtonClicked() 
	{
		ControllerScript.userHasRatedApp();
		
		Application.OpenURL(GameConstants.ratepopubUrl);
	}

	private void openSlidingMenu(bool animated)
	{
		Time.timeScale = 0;
		isMenuOpen = true;
		transparentBackgroudImage.SetActive(true);
		
		float speed = 0.7f;
		
		// A speed of zero makes the slide instant; the arrow rotation still takes one second.
		if(animated == false)
			speed = 0f;

		iTween.RotateTo( knobArrowSprite.gameObject, iTween.Hash( "x", 0, "y", 0, "z", 180,"Time",1 , "isLocal",true,"ignoretimescale",true));

		// When the panel arrives, oncomplete calls displayOtherButtons on this object.
		iTween.MoveTo(slidingBackground, iTween.Hash("x", 28.18f
		                                        ,"y", 0
		                                        ,"z", 0,"Time",speed , "isLocal",true, "EaseType", "easeOutBounce", "oncomplete", "displayOtherButtons", "oncompletetarget", this.gameObject ,"ignoretimescale",true));

		if(Application.loadedLevelName.Equals("Basket_Match"))
		{
			joystick.SetActive(false);
		}
	}
	
	private void closeSlidingMenu(bool animated)
	{
		Time.timeScale = 1;
		isMenuOpen  = false;
		transparentBackgroudImage.SetActive(false);
		
		facebookButton.SetActive(false);
		rateUsButton.SetActive(false);
		
		float speed = 0.7f;
		
		if(animated == false)
			speed = 0f;

		iTween.RotateTo( knobArrowSprite.gameObject, iTween.Hash( "x", 0, "y", 0, "z", 0,"Time",1 , "isLocal",true,"ignoretimescale",true));
		
		iTween.MoveTo(slidingBackground, iTween.Hash("x", -334.9f
		                                       ,"y", 0
		                                       ,"z", 0,"Time",speed , "isLocal",true, "EaseType", "easeOutBounce","ignoretimescale",true));

		if(Application.loadedLevelName.Equals("Basket_Match"))
		{
			joystick.SetActive(true);
		}
	}

	private void displayOtherButtons()
	{

		facebookButton.SetActive(true);
		rateUsButton.SetActive(true);
		
		// Scaling from zero makes the buttons grow in; ignoretimescale is needed because time is
		// paused while the menu is open.
		iTween.ScaleFrom(facebookButton, iTween.Hash("x", 0, "y", 0, "z", 0, "Time", 0.6f, "isLocal",true,"ignoretimescale",true));
		iTween.ScaleFrom(rateUsButton, iTween.Hash("x", 0, "y", 0, "z", 0, "Time", 0.6f, "isLocal",true,"ignoretimescale",true));

	}

	private void OnDestroy()
	{
		if(Application.loadedLevelName.Equals("Basket_Match"))
		{
			joystick.SetActive(true);
		}
	}
}
