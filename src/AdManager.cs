/*
 * Decides which ad calls to make each time the game enters a new state, using only static settings
 * on AdConstants. Awake spawns the manager prefabs from Resources. After that, ChangeState is
 * called for each state: it rolls random draws against that state's thresholds and walks ascending
 * priority numbers. For each number it writes AdConstants.adPriorityNumber and calls the state's
 * dispatcher, which parses each network's priority string and calls the matching component on the
 * object tagged "UI". The shared adPriorityNumber and the shouldAdDisplay/shouldBannerAdDisplay
 * flags are the only link between ChangeState and the dispatchers, so they must be set before a
 * dispatcher runs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Keeps no instance fields, and every setting or flag it reads or writes is static on AdConstants,
/// so any instance acts on the same values, while each instance's Awake spawns its own set of
/// manager prefabs.
/// </summary>
public class AdManager : MonoBehaviour   // Important Script 
{
	
	/// <summary>
	/// This is a shared static across all AdManager instances, and nothing reads or writes it.
	/// </summary>
	static System.Collections.Generic.Dictionary<string,int> adSwitchMap;

	/// <summary>
	/// Unity runs Awake before Start for objects loaded together, so these prefabs exist before
	/// Start runs on them. Resources.Load looks each path up under a Resources folder; if one is
	/// missing it returns null and Instantiate throws, which ends Awake and leaves the later
	/// prefabs uncreated.
	/// </summary>
	void Awake()
	{

		Instantiate(Resources.Load("AdsManager/CBManager"));
		Instantiate(Resources.Load("AdsManager/AdMobManager_IOS"));
		Instantiate(Resources.Load("AdsManager/PlayHavenManger"));
		Instantiate(Resources.Load("AdsManager/AdColonyManager"));
        Instantiate(Resources.Load("AdsManager/UnityAdManager"));
		Instantiate(Resources.Load("GooglePlayServices/GooglePlayServices"));
	}

	void Start () 
	{
		// Starts the coroutine by its method name, so renaming Hold breaks this at run time with a
		// logged error rather than at compile time.
		StartCoroutine("Hold");
	}

	void Update () 
	{
	}
	
	IEnumerator Hold()
	{
		yield return new WaitForSeconds(2);
	}
	
	/// <summary>
	/// Uses the float overload of Random.Range, whose upper bound is inclusive, so the draw lies in
	/// [0, 1]. Callers test threshold &gt;= draw: a threshold of 0.25 passes when the draw is at
	/// most 0.25, about one call in four; 1 or more always passes, and below 0 never does.
	/// </summary>
	float findRandomNumber()
	{
		return Random.Range(0, 1f);
	}

	/// <summary>
	/// Reads AdConstants.currentState rather than taking a parameter, so callers must set the new
	/// state before calling. Every state except OnMoreScreens gets two independent rolls: one gates
	/// the passes over the I-prefixed dispatcher and one gates the B-prefixed dispatcher, so both,
	/// either or neither can run. An exception thrown by a dispatcher ends the call, skipping the
	/// remaining passes and the second roll.
	/// </summary>
	public void ChangeState()                  // Important function Call at start of each state
	{

		// OnMoreScreens bypasses the shoudDisplayAds check, so its entries can run even when that
		// check would refuse; every other state returns here with no flag changed when it refuses.
		if (AdConstants.currentState != AdConstants.States.OnMoreScreens)    //for more screen ads we dont check whether ads should display
		{
			if (!AdConstants.shoudDisplayAds ())          
				return;
		}

		// An adVersion below 1 makes the call do nothing, OnMoreScreens included; a state matching
		// none of the branches below does nothing as well.
		if (AdConstants.adVersion >= 1) //Check the current ad version
		{
			Debug.Log ("/////////////current version vlaues " + AdConstants.adVersion);
			if (AdConstants.currentState == AdConstants.States.OnBecomeActive) //for OnBecomeActive state
			{
				Debug.Log ("Admanager -> AdConstants.States.OnBecomeActive");
				// Each comparison makes a fresh draw, so the banner roll below is independent of
				// this one. Example: with fOnBecomeActiveShowAfterCount = 0.4, a draw of 0.7 skips
				// the passes while a draw of 0.35 runs them.
				if (AdConstants.fOnBecomeActiveShowAfterCount >= findRandomNumber ())    //fullscreen ad display condition
				{
					// Set true before the loop, and nothing in this class sets it false, so inside
					// these loops the dispatcher's own flag check always passes.
					AdConstants.shouldAdDisplay = true;
					// Walks priorities 1 to 6 in order, writing adPriorityNumber before each call
					// because that field is how the dispatcher learns which number to match. The
					// loop never stops early: with fOnBecomeActiveAdmobFullScreen = "1" and
					// fOnBecomeActivePlayhaven = "3", the first is called on pass 1 and the second
					// on pass 3. A value of 0, or 7 and above, is never matched here.
					for (int i = 1; i < 7; i++)   // for loops saves the call of Ad with priority wise
					{
						AdConstants.adPriorityNumber = i;
						IOnBecomeActiveAd();
					}
				}

				if (AdConstants.bOnBecomeActiveShowAfterCount >= findRandomNumber ())   //Banner ad Display condition
				{
					AdConstants.shouldBannerAdDisplay = true;
					// Banner passes cover only priorities 1 to 4, so a banner priority of 5 or
					// more never matches.
					for(int i=1;i<5;i++)
					{
						AdConstants.adPriorityNumber = i;
						BOnBecomeActiveAd();
					}
				}
			}
			else if (AdConstants.currentState == AdConstants.States.OnGameover)  //for OnGameover state
			{
				// Same two-roll pattern as the branch above. The following branches differ only in
				// which thresholds and dispatchers they use, apart from OnMoreScreens.
				if (AdConstants.fOnGameoverShowAfterCount >= findRandomNumber ()) 
				{
					AdConstants.shouldAdDisplay = true;
					for(int i=1;i<7;i++)
					{
						AdConstants.adPriorityNumber = i;
						IOnGameoverAd();
					}
				}
				
				if(AdConstants.bOnGameoverShowAfterCount >= findRandomNumber())
				{
					AdConstants.shouldBannerAdDisplay = true;
					for(int i=1;i<5;i++)
					{
						AdConstants.adPriorityNumber = i;
						BOnGameoverAd();
					}
				}
			}
			else if (AdConstants.currentState == AdConstants.States.OnLevelsMenu)      // for OnLevelsMenu state
			{
				
				
				if (AdConstants.fOnLevelsMenuShowAfterCount >= findRandomNumber ()) 
				{
					AdConstants.shouldAdDisplay = true;
					for(int i=1;i<7;i++)
					{
						AdConstants.adPriorityNumber = i;
						IOnLevelsMenuAd();
					}
				}
				
				if(AdConstants.bOnLevelsMenuShowAfterCount >= findRandomNumber())
				{
					AdConstants.shouldBannerAdDisplay = true;
					for(int i=1;i<5;i++)
					{
						AdConstants.adPriorityNumber = i;
						BOnLevelsMenuAd();
					}
				}
			}
			else if (AdConstants.currentState == AdConstants.States.OnMoreScreens)  // for More screen ads
			{
				AdConstants.shouldAdDisplay = true;
				// No random roll for this state, and only priorities 1 and 2 are tried, so a
				// moreScreens entry set to 3 or higher never runs from ChangeState.
				for(int i=1;i<3;i++)
				{
					AdConstants.adPriorityNumber = i;
					MoreGames ();
				}
			}
			else if (AdConstants.currentState == AdConstants.States.OnPause)   // for Onpause ads
			{
				
				if (AdConstants.fOnPauseShowAfterCount >= findRandomNumber ()) 
				{
					AdConstants.shouldAdDisplay = true;
					for(int i=1;i<7;i++)
					{
						AdConstants.adPriorityNumber = i;
						IOnPauseAd();
					}
				}
				
				if(AdConstants.bOnPauseShowAfterCount >= findRandomNumber())
				{
					AdConstants.shouldBannerAdDisplay = true;
					for(int i=1;i<5;i++)
					{
						AdConstants.adPriorityNumber = i;
						BOnPauseAd();
					}
				}
			}
			else if (AdConstants.currentState == AdConstants.States.OnPlaying)            // for OPlaying state
			{
				
				
				if (AdConstants.fOnPlayingShowAfterCount >= findRandomNumber ()) 
				{
					AdConstants.shouldAdDisplay = true;
					for(int i=1;i<7;i++)
					{
						AdConstants.adPriorityNumber = i;
						IOnPlayingAd();
					}
				}
				
				if(AdConstants.bOnPlayingShowAfterCount >= findRandomNumber())
				{
					AdConstants.shouldBannerAdDisplay = true;
					for(int i=1;i<5;i++)
					{
						AdConstants.adPriorityNumber = i;
						BOnPlayingAd();
					}
				}
			}
			else if (AdConstants.currentState == AdConstants.States.OnMainMenu)     // for onMainMenu
			{
				Debug.Log ("Admanager -> AdConstants.States.OnMainMenu");
				if (AdConstants.fOnMainMenuShowAfterCount >= findRandomNumber ()) 
				{
					AdConstants.shouldAdDisplay = true;
					for(int i=1;i<7;i++)
					{
						AdConstants.adPriorityNumber = i;
						IOnMainMenuAd();
					}
				}
				
				// The banner draw uses the main-menu banner threshold.
				if(AdConstants.bOnMainMenuShowAfterCount >= findRandomNumber())
				{
					AdConstants.shouldBannerAdDisplay = true;
					for(int i=1;i<5;i++)
					{
						AdConstants.adPriorityNumber = i;
						BOnMainMenuAd();
					}
				}
			}
		}
	}

	/// <summary>
	/// Checks each network's priority string for this state in a fixed order and calls that network
	/// when the parsed value equals adPriorityNumber. An empty string skips the network; null
	/// passes the empty check and int.Parse then throws, as it does for non-numeric text, so a bad
	/// entry throws on the first pass after the earlier checks in that pass have run. Two networks
	/// sharing a number both fire in one pass, in listed order. If no object is tagged "UI", or it
	/// lacks the component, the call throws NullReferenceException.
	/// </summary>
	public void IOnGameoverAd()
	{
		Debug.Log ("IOnGameoverAd->");
		if(AdConstants.fOnGameoverChartbhoost!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnGameoverChartbhoost)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
		}

		if(AdConstants.fOnGameoverChartbhoostVideoAd!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnGameoverChartbhoostVideoAd)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostVideo();
		}

		if(AdConstants.fOnGameoverAmazonFullScreen!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnGameoverAmazonFullScreen)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
			{
			}
		}

		if(AdConstants.fOnGameoverAdmobFullScreen!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnGameoverAdmobFullScreen)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
		}

		if(AdConstants.fOnGameoverUnityAdVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnGameoverUnityAdVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager>().PlayAVideo();
		}

		if(AdConstants.fOnGameoverAdColonyVideo!=string.Empty)
		{
			// Each state dispatcher passes adColonyZone1; only MoreGames uses adColonyZone2.
			if(int.Parse (AdConstants.fOnGameoverAdColonyVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1); 
		}

		if(AdConstants.fOnGameoverPlayhaven!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnGameoverPlayhaven)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
		}
		if(AdConstants.fOnGameoverVungleVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnGameoverVungleVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager>().ShowVideo();
		}
	}
	
	/// <summary>
	/// Banner counterpart of IOnGameoverAd, with the same parse-and-match rule, but gated on
	/// shouldBannerAdDisplay instead of shouldAdDisplay.
	/// </summary>
	public void BOnGameoverAd()
	{
		if(AdConstants.bOnGameoverAdmob!=string.Empty)
		{
			if(int.Parse (AdConstants.bOnGameoverAdmob)==AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
		}

		if(AdConstants.bOnGameoverAmazon!=string.Empty)
		{
			if(int.Parse (AdConstants.bOnGameoverAmazon)==AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
			{
			}
		}
	}

	/// <summary>
	/// Same rules as IOnGameoverAd, applied to the OnPlaying priority strings.
	/// </summary>
	public void IOnPlayingAd()
	{


		if(AdConstants.fOnPlayingChartbhoost!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPlayingChartbhoost)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
		}

		if(AdConstants.fOnPlayingChartbhoostVideoAd!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPlayingChartbhoostVideoAd)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostVideo();
		}

		if(AdConstants.fOnPlayingAmazonFullScreen!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPlayingAmazonFullScreen)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
			{
			}
		}

		if(AdConstants.fOnPlayingAdmobFullScreen!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPlayingAdmobFullScreen)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
		}

		if(AdConstants.fOnPlayingUnityAdVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPlayingUnityAdVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager>().PlayAVideo();
		}

		if(AdConstants.fOnPlayingAdColonyVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPlayingAdColonyVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1); 
		}
		if(AdConstants.fOnPlayingPlayhaven!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPlayingPlayhaven)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				 GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
		}
		if(AdConstants.fOnPlayingVungleVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPlayingVungleVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager>().ShowVideo();
		}
	}
	
	/// <summary>
	/// Banner dispatcher for OnPlaying, same rules as BOnGameoverAd.
	/// </summary>
	public void BOnPlayingAd()
	{
		if(AdConstants.bOnPlayingAdmob!=string.Empty)
		{
			if(int.Parse (AdConstants.bOnPlayingAdmob)==AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
		}

		if(AdConstants.bOnPlayingAmazon!=string.Empty)
		{
			if(int.Parse (AdConstants.bOnPlayingAmazon)==AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
			{
			}
		}
	}

	/// <summary>
	/// Same rules as IOnGameoverAd, applied to the OnMainMenu strings; the first branch also logs
	/// before its call.
	/// </summary>
	public void IOnMainMenuAd()
	{
		if(AdConstants.fOnMainMenuChartbhoost!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnMainMenuChartbhoost)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
			{
				Debug.Log("Show Main Menu CHartboost");
				GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
			}
		}

		if(AdConstants.fOnMainMenuChartbhoostVideoAd!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnMainMenuChartbhoostVideoAd)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostVideo();
		}

		if(AdConstants.fOnMainMenuAmazonFullScreen!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnMainMenuAmazonFullScreen)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
			{
			}
		}

		if(AdConstants.fOnMainMenuAdmobFullScreen!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnMainMenuAdmobFullScreen)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
		}

		if(AdConstants.fOnMainMenuUnityAdVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnMainMenuUnityAdVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager>().PlayAVideo();
		}

		if(AdConstants.fOnMainMenuAdColonyVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnMainMenuAdColonyVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1); 
		}

		if(AdConstants.fOnMainMenuPlayhaven!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnMainMenuPlayhaven)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
		}

		if(AdConstants.fOnMainMenuVungleVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnMainMenuVungleVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager>().ShowVideo();
		}
	}
	
	/// <summary>
	/// Banner dispatcher for OnMainMenu, same matching rule as the other banner dispatchers.
	/// </summary>
	public void BOnMainMenuAd()
	{
		if(AdConstants.bOnMainMenuAdmob!=string.Empty)
		{
			if(int.Parse (AdConstants.bOnMainMenuAdmob)==AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
		}
		if(AdConstants.bOnMainMenuAmazon!=string.Empty)
		{
			if(int.Parse (AdConstants.bOnMainMenuAmazon)==AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
			{
			}
		}
		// Runs after the checks on every call, so on each of the four banner passes, whether or
		// not that pass requested a banner; no other banner dispatcher calls it.
		HideBannerAds ();
	}

	/// <summary>
	/// Same rules as IOnGameoverAd, applied to the OnBecomeActive strings.
	/// </summary>
	public void IOnBecomeActiveAd()
	{
		if(AdConstants.fOnBecomeActiveChartbhoost!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnBecomeActiveChartbhoost)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
		}

		if(AdConstants.fOnBecomeActiveChartbhoostVideoAd!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnBecomeActiveChartbhoostVideoAd)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostVideo();
		}

		if(AdConstants.fOnBecomeActiveAmazonFullScreen!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnBecomeActiveAmazonFullScreen)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
			{
			}
		}

		if(AdConstants.fOnBecomeActiveAdmobFullScreen!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnBecomeActiveAdmobFullScreen)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
			{
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
			}
		}

		if(AdConstants.fOnBecomeActiveUnityAdVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnBecomeActiveUnityAdVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager>().PlayAVideo();
		}

		if(AdConstants.fOnBecomeActiveAdColonyVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnBecomeActiveAdColonyVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1);
		}

		// This state calls ShowPlayhavenOnBecomeActive, where the other state dispatchers call
		// ShowPlayhavenInterstital.
		if(AdConstants.fOnBecomeActivePlayhaven!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnBecomeActivePlayhaven)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				 GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenOnBecomeActive();

		}
		if(AdConstants.fOnBecomeActiveVungleVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnBecomeActiveVungleVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager>().ShowVideo();
		}
	}
	
	public void BOnBecomeActiveAd()
	{
		if(AdConstants.bOnBecomeActiveAdmob!=string.Empty)
		{
			if(int.Parse (AdConstants.bOnBecomeActiveAdmob)==AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
		}

		if(AdConstants.bOnBecomeActiveAmazon!=string.Empty)
		{
			if(int.Parse (AdConstants.bOnBecomeActiveAmazon)==AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
			{
			}
		}
	}

	/// <summary>
	/// Hides only through AdmobUIManager, using the same "UI" lookup, so it throws the same way
	/// when that object or component is missing.
	/// </summary>
	public void HideBannerAds()
	{
		GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().HideAdmobBanner();
	}

	/// <summary>
	/// Same rules as IOnGameoverAd, applied to the OnPause strings.
	/// </summary>
	public void IOnPauseAd()
	{
		if(AdConstants.fOnPauseChartbhoost!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPauseChartbhoost)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
		}

		if(AdConstants.fOnPauseChartbhoostVideoAd!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPauseChartbhoostVideoAd)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostVideo();
		}

		if(AdConstants.fOnPauseAmazonFullScreen!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPauseAmazonFullScreen)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
			{
			}
		}

		if(AdConstants.fOnPauseAdmobFullScreen!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPauseAdmobFullScreen)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
		}

		if(AdConstants.fOnPauseUnityAdVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPauseUnityAdVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager>().PlayAVideo();
		}

		if(AdConstants.fOnPauseAdColonyVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPauseAdColonyVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1);	
		}

		if(AdConstants.fOnPausePlayhaven!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPausePlayhaven)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
		}
		if(AdConstants.fOnPauseVungleVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnPauseVungleVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager>().ShowVideo();
		}
	}
	
	/// <summary>
	/// Banner dispatcher for OnPause, same rules as BOnGameoverAd.
	/// </summary>
	public void BOnPauseAd()
	{
		if(AdConstants.bOnPauseAdmob!=string.Empty)
		{
			if(int.Parse (AdConstants.bOnPauseAdmob)==AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
		}

		if(AdConstants.bOnPauseAmazon!=string.Empty)
		{
			if(int.Parse (AdConstants.bOnPauseAmazon)==AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
			{
			}
		}
	}

	/// <summary>
	/// Same rules as IOnGameoverAd, applied to the OnLevelsMenu strings.
	/// </summary>
	public void IOnLevelsMenuAd()
	{
		if(AdConstants.fOnLevelsMenuChartbhoost!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnLevelsMenuChartbhoost)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
		}

		if(AdConstants.fOnLevelsMenuChartbhoostVideoAd!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnLevelsMenuChartbhoostVideoAd)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostVideo();
		}

		if(AdConstants.fOnLevelsMenuAmazonFullScreen!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnLevelsMenuAmazonFullScreen)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
			{
			}
		}

		if(AdConstants.fOnLevelsMenuAdmobFullScreen!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnLevelsMenuAdmobFullScreen)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
		}

		if(AdConstants.fOnLevelsMenuUnityAdVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnLevelsMenuUnityAdVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager>().PlayAVideo();
		}

		if(AdConstants.fOnLevelsMenuAdColonyVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnLevelsMenuAdColonyVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1);
		}
		if(AdConstants.fOnLevelsMenuPlayhaven!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnLevelsMenuPlayhaven)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
		}
		if(AdConstants.fOnLevelsMenuVungleVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.fOnLevelsMenuVungleVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager>().ShowVideo();
		}
	}
	
	/// <summary>
	/// Banner dispatcher for OnLevelsMenu, same rules as BOnGameoverAd.
	/// </summary>
	public void BOnLevelsMenuAd()
	{
		if(AdConstants.bOnLevelsMenuAdmob!=string.Empty)
		{
			if(int.Parse (AdConstants.bOnLevelsMenuAdmob)==AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
		}

		if(AdConstants.bOnLevelsMenuAmazon!=string.Empty)
		{
			if(int.Parse (AdConstants.bOnLevelsMenuAmazon)==AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
			{
			}
		}
	}

	/// <summary>
	/// Dispatcher for OnMoreScreens with the same parse-and-match rule, gated on shouldAdDisplay.
	/// It reaches the more-games calls of two managers, the second AdColony zone, a video call and
	/// two URL openers.
	/// </summary>
	public void MoreGames()
	{
		if(AdConstants.moreScreensChartbhoost!=string.Empty)
		{
			if(int.Parse (AdConstants.moreScreensChartbhoost)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostMoreGames();
		}

		if(AdConstants.moreScreensPlayhaven!=string.Empty)
		{
			if(int.Parse (AdConstants.moreScreensPlayhaven)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenMoreGames();
		}

		if(AdConstants.moreScreensAdColonyVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.moreScreensAdColonyVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone2); 
		}

		// moreScreensDeveloperAccountLink only holds the priority; the address handed to
		// Application.OpenURL comes from moreGamesDeveloperAccountLink.
		if(AdConstants.moreScreensDeveloperAccountLink!=string.Empty)
		{
			if(int.Parse (AdConstants.moreScreensDeveloperAccountLink)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				Application.OpenURL(AdConstants.moreGamesDeveloperAccountLink);
			
		}
		if(AdConstants.moreScreensVungleVideo!=string.Empty)
		{
			if(int.Parse (AdConstants.moreScreensVungleVideo)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager>().ShowVideo();
		}
		if(AdConstants.moreScreensFeatureGameLink!=string.Empty)
		{
			// The priority string decides whether the link opens, and moreGamesFeatureLink holds the URL.
			if(int.Parse (AdConstants.moreScreensFeatureGameLink)==AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
				Application.OpenURL(AdConstants.moreGamesFeatureLink);
		}
		
	}

	/// <summary>
	/// Calls one network directly by exact, case-sensitive name, bypassing shoudDisplayAds,
	/// adVersion, the random rolls, the priority strings and both flags. "Amazon" and any unmatched
	/// name do nothing; a missing "UI" object or component throws as in the dispatchers.
	/// </summary>
	public void testAds(string ad)
	{
		switch (ad) 
		{
		case "Chartbhoost":
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
			break;
		case "Playhaven":
			GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
			break;
		case "AdColony":
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1); 
			break;
		case "Unity":
			GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager>().PlayAVideo();
			break;
		case "Amazon":
			break;
		case "Admob":
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
			break;
		case "ChartbhoostVideo":
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostVideo();
			break;
		case "Vungle":
			GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager>().ShowVideo();
			break;
		default:
			break;
		}
	}
}  //Class End
