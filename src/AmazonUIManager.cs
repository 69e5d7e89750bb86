/*
 * A Unity component whose public banner and interstitial methods take no arguments and run no
 * code.
 */
using UnityEngine;

public class AmazonUIManager : MonoBehaviour
{

	void Start ()
	{
	}

	void Update ()
	{
	}

	#region ---- Banner Ads
	public void showAmazonBanner() {

	}
	public void hideAmazonBanner() {

	}
	#endregion

	#region ---- InterstitialAds

	public void ShowAmazonInterstital() {
		
	}
	public void RequestAmazonInterstital() {

	}
 
	#endregion
}
