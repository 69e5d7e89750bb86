// Stand-in for the Google Mobile Ads SDK: banners and interstitials that finish loading on the next
// frame (an empty unit id fails) and keep what went on screen.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdSize { SmartBanner }

	public enum AdPosition { Top }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView
	{
		/// <summary>The banner on screen, null when none is.</summary>
		public static BannerView onScreen;

		public string unitId;
		public event EventHandler AdLoaded;
		public event EventHandler AdFailedToLoad;

		public BannerView(string unitId, AdSize size, AdPosition position)
		{
			this.unitId = unitId;
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("Admob banner load: " + unitId);
			Engine.Queue(() => {
				if (unitId == string.Empty)
				{
					Debug.Log("Admob banner failed to load");
					if (AdFailedToLoad != null)
						AdFailedToLoad(this, EventArgs.Empty);
				}
				else
				{
					Debug.Log("Admob banner loaded: " + unitId);
					if (AdLoaded != null)
						AdLoaded(this, EventArgs.Empty);
				}
			});
		}

		public void Show()
		{
			Debug.Log("Admob banner shown: " + unitId);
			onScreen = this;
		}

		public void Hide()
		{
			Debug.Log("Admob banner hidden: " + unitId);
			if (onScreen == this)
				onScreen = null;
		}

		public void Destroy()
		{
			Debug.Log("Admob banner destroyed: " + unitId);
			Hide();
		}
	}

	public class InterstitialAd
	{
		/// <summary>The unit id of every interstitial shown, in order.</summary>
		public static List<string> shown = new List<string>();

		public string unitId;
		bool loaded;

		public InterstitialAd(string unitId)
		{
			this.unitId = unitId;
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("Admob interstitial load: " + unitId);
			Engine.Queue(() => {
				loaded = unitId != string.Empty;
				Debug.Log(loaded ? "Admob interstitial loaded: " + unitId : "Admob interstitial failed to load");
			});
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			Debug.Log("Admob interstitial shown: " + unitId);
			shown.Add(unitId);
			loaded = false;
		}
	}
}
