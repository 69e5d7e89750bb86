using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class AdmobUIManager : MonoBehaviour {

	BannerView bannerView;
	private bool isBannerAdReady;
	private AdRequest request;
	InterstitialAd interstitial;
	private bool IsInterstisialsAdReady = false;
	void Awake() {
		GameObject.DontDestroyOnLoad(this);
	}

	void Start ()
	{

		
	}

	public void showAdmobBanner() {
		// A banner is shown only once per successful load; the flag is cleared so the next call
		// loads a fresh banner instead of reshowing this one.
		if (this.bannerView != null && isBannerAdReady) {
			this.bannerView.Show ();
			isBannerAdReady=false;
			AdConstants.shouldBannerAdDisplay=false;
			
		} else {
			loadBannerAdmob ();
		}
	}

	public void HideAdmobBanner() {
		if (this.bannerView != null) {
			this.bannerView.Hide ();
		} else {
			
		}

	}


	#region ---- ADMOB BANNER

	public void loadBannerAdmob() { 
		// Every call creates a new BannerView; the one held before is destroyed with its handlers
		// off, so it leaves the screen and its load cannot mark the new one ready.
		if (this.bannerView != null) {
			this.bannerView.AdLoaded -= HandleAdLoaded;
			this.bannerView.AdFailedToLoad -= HandleAdFailedToLoad;
			this.bannerView.Destroy ();
		}
		this.bannerView = new BannerView (AdConstants.admobBannerId, AdSize.SmartBanner, AdPosition.Top);
		this.request = new AdRequest.Builder().Build();
		this.bannerView.LoadAd (request);
		 
		// Called when an ad request has successfully loaded.
		this.bannerView.AdLoaded += HandleAdLoaded;
		// Called when an ad request failed to load.
		this.bannerView.AdFailedToLoad += HandleAdFailedToLoad;

	}

	public void HandleAdLoaded (object sender, EventArgs args)
	{ 
		isBannerAdReady = true;
		print ("HandleAdLoaded event received.");
		 
	}

	public void HandleAdFailedToLoad (object sender, EventArgs args)
	{
		isBannerAdReady = false;
			print ("HandleAdLoadedFail event received.");
	}

	#endregion

	#region --- ADMOB FULL VIDEO ADS


	public void loadInterstitalAdmob() {
		Debug.Log ("LoadInterstitalAdmob "+AdConstants.admobIntersitialId);
		interstitial = new InterstitialAd(AdConstants.admobIntersitialId);
		this.request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}
	public void ShowInterstitalAdmob() {
	
		Debug.Log ("ShowInterstitalAdmob ");

 		// The next interstitial is always requested, whether or not one was shown.
 		if(interstitial != null && interstitial.IsLoaded())
 		{
 			interstitial.Show();
			AdConstants.shouldAdDisplay=false;
 	 	}
		loadInterstitalAdmob ();

	}

	#endregion
}
