using System;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class AdsTests : World
{
	static AdManager Menu()
	{
		Application.LoadLevel("Menu");
		Engine.Step(2);
		return Live("UI").GetComponent<AdManager>();
	}

	static void Twice(Action action)
	{
		for (int i = 0; i < 2; i++)
		{
			action();
			Engine.Step();
		}
	}

	/// On every screen the first ready ad by priority shows and the rest stay quiet; banners show.
	[Fact]
	public void ScreenChangeShowsTheFirstReadyAdByPriority()
	{
		AdManager ads = Menu();
		foreach (AdConstants.States s in Enum.GetValues<AdConstants.States>())
		{
			if (s == AdConstants.States.OnMoreScreens)
				continue;
			ads.HideBannerAds();
			typeof(AdConstants).GetField("f" + s + "ShowAfterCount").SetValue(null, 1f);
			AdConstants.currentState = s;
			Twice(ads.ChangeState);
			Assert.Empty(AdNetwork.shown);
			if (s != AdConstants.States.OnMainMenu)
				Assert.NotNull(BannerView.onScreen);
		}
		Assert.Equal(11, InterstitialAd.shown.Count);
		AdConstants.admobIntersitialId = "";
		Twice(ads.ChangeState);
		Assert.Equal(12, InterstitialAd.shown.Count);
		Assert.Equal(new[] { "Chartboost interstitial" }, AdNetwork.shown);
	}

	/// The main-menu banner draw follows bOnMainMenuShowAfterCount, not bOnPlaying.
	[Fact]
	public void MainMenuBannerFollowsItsOwnThreshold()
	{
		AdManager ads = Menu();
		AdConstants.currentState = AdConstants.States.OnMainMenu;
		AdConstants.fOnMainMenuShowAfterCount = AdConstants.bOnMainMenuShowAfterCount = -1;
		ads.ChangeState();
		Assert.False(AdConstants.shouldBannerAdDisplay);
		AdConstants.bOnMainMenuShowAfterCount = 1;
		AdConstants.bOnPlayingShowAfterCount = -1;
		ads.ChangeState();
		Assert.True(AdConstants.shouldBannerAdDisplay);
	}

	/// With ads ready, a failed draw, adVersion 0 and ads turned off each show nothing.
	[Fact]
	public void FailedDrawAdVersionZeroAndAdsOffShowNothing()
	{
		AdManager ads = Menu();
		AdConstants.currentState = AdConstants.States.OnPause;
		AdConstants.fOnPauseShowAfterCount = 1;
		ads.ChangeState();
		Engine.Step();
		AdConstants.fOnPauseShowAfterCount = AdConstants.bOnPauseShowAfterCount = -1;
		ads.ChangeState();
		AdConstants.fOnPauseShowAfterCount = AdConstants.bOnPauseShowAfterCount = 1;
		AdConstants.adVersion = 0;
		ads.ChangeState();
		AdConstants.adVersion = 1;
		StoreItemsManagerScript.turnOffAds();
		ads.ChangeState();
		Assert.Empty(InterstitialAd.shown);
		Assert.Empty(AdNetwork.shown);
		Assert.Null(BannerView.onScreen);
	}

	/// With ads off, the more-games button opens the developer link, then Chartboost's more games alone.
	[Fact]
	public void MoreGamesButtonWorksWithAdsOff()
	{
		Menu();
		StoreItemsManagerScript.turnOffAds();
		Press("MainMenu(Clone)", "MoreGamesButtonClicked");
		Assert.Equal(AdConstants.moreGamesDeveloperAccountLink, Application.openedURL);
		Assert.Empty(AdNetwork.shown);
		Application.openedURL = null;
		Press("MainMenu(Clone)", "MoreGamesButtonClicked");
		Assert.Equal(new[] { "Chartboost more games" }, AdNetwork.shown);
		Assert.Null(Application.openedURL);
	}

	/// Priority 3 is never tried; the feature entry opens the feature link, not its priority string.
	[Fact]
	public void MoreGamesTriesPrioritiesOneAndTwoOnly()
	{
		Menu();
		AdConstants.moreScreensChartbhoost = "3";
		AdConstants.moreScreensDeveloperAccountLink = "";
		AdConstants.moreScreensFeatureGameLink = "2";
		Twice(() => Live("MainMenu(Clone)").SendMessage("MoreGamesButtonClicked"));
		Assert.Empty(AdNetwork.shown);
		Assert.Equal(AdConstants.moreGamesFeatureLink, Application.openedURL);
	}

	/// Each name shows its network; unknown or miscased names do nothing.
	[Fact]
	public void TestAdsShowsTheNamedNetwork()
	{
		AdManager ads = Menu();
		string[] names = { "Chartbhoost", "Playhaven", "AdColony", "Unity", "Admob", "ChartbhoostVideo", "Vungle" };
		foreach (string name in names)
			ads.testAds(name);
		Engine.Step();
		ads.testAds("Unknown");
		ads.testAds("vungle");
		Assert.Empty(AdNetwork.shown);
		foreach (string name in names)
			ads.testAds(name);
		Assert.Equal(new[] { "Chartboost interstitial", "PlayHaven interstitial", "AdColony adcolony-zone-1", "Unity Ads video", "Chartboost video", "Vungle video" }, AdNetwork.shown);
		Assert.Equal(new[] { AdConstants.admobIntersitialId }, InterstitialAd.shown);
	}

	/// The first call loads, the next shows once per load; HideBannerAds hides the banner, also after a reload.
	[Fact]
	public void AdmobLoadsThenShowsOncePerLoad()
	{
		AdManager ads = Menu();
		AdmobUIManager admob = Live("UI").GetComponent<AdmobUIManager>();
		admob.showAdmobBanner();
		admob.ShowInterstitalAdmob();
		Engine.Step();
		Assert.Null(BannerView.onScreen);
		Assert.Empty(InterstitialAd.shown);
		admob.showAdmobBanner();
		admob.ShowInterstitalAdmob();
		admob.ShowInterstitalAdmob();
		Assert.NotNull(BannerView.onScreen);
		Assert.Equal(new[] { AdConstants.admobIntersitialId }, InterstitialAd.shown);
		ads.HideBannerAds();
		admob.showAdmobBanner();
		Assert.Null(BannerView.onScreen);
		Engine.Step();
		admob.showAdmobBanner();
		admob.showAdmobBanner();
		ads.HideBannerAds();
		Assert.Null(BannerView.onScreen);
	}

	/// A failed load shows neither banner nor interstitial.
	[Fact]
	public void AdmobFailedLoadShowsNothing()
	{
		Menu();
		AdmobUIManager admob = Live("UI").GetComponent<AdmobUIManager>();
		AdConstants.admobBannerId = AdConstants.admobIntersitialId = "";
		Twice(() => { admob.showAdmobBanner(); admob.ShowInterstitalAdmob(); });
		Assert.Null(BannerView.onScreen);
		Assert.Empty(InterstitialAd.shown);
	}

	/// The break-time dialog runs the levels-menu ads, stops time after its pop-in, and closing resumes it.
	[Fact]
	public void BreakTimeDialogRunsLevelsMenuAdsAndPausesUntilClosed()
	{
		Menu();
		AdConstants.fOnLevelsMenuShowAfterCount = 1;
		Open("SubMenus/RemoveBreakTimeVideoDialog");
		Assert.Equal(AdConstants.States.OnLevelsMenu, AdConstants.currentState);
		Assert.True(AdNetwork.Chartboost.IsReady("interstitial"));
		Engine.Step(4);
		Assert.Equal(1f, Time.timeScale);
		Engine.Step(2);
		Assert.Equal(0f, Time.timeScale);
		Live("Dialog").SendMessage("closeDialogButtonClicked");
		Assert.Equal(1f, Time.timeScale);
		Assert.DoesNotContain("RemoveBreakTimeVideoDialog(Clone)", Roots());
	}

	/// The feature sprite follows the setting; the sliding menu pauses, hides the joystick, shows its buttons, and closing undoes all.
	[Fact]
	public void MoreGamesMenusShowFeatureAndSlide()
	{
		UISprite sprite = Open("SubMenus/MoreGamesMenu").GetComponentInChildren<UISprite>();
		Assert.Equal("boat144", sprite.spriteName);
		Assert.Equal("boat144", sprite.GetComponent<UIButton>().normalSprite);
		AdConstants.moreGamesFeatureSprite = "2";
		Assert.Equal("cup144", Open("SubMenus/MoreGamesMenu").GetComponentInChildren<UISprite>().spriteName);
		Application.LoadLevel("Basket_Match");
		GameObject stick = Live("MobileJoystick");
		MoreGamesSlidingMenuManager menu = Open("SubMenus/MoreGamesSlidingMenu").GetComponent<MoreGamesSlidingMenuManager>();
		GameObject[] shown = { menu.facebookButton, menu.rateUsButton, menu.transparentBackgroudImage };
		Press("MoreGamesSlidingMenu(Clone)", "knobArrowButtonClicked");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(stick.activeSelf);
		Assert.All(shown, button => Assert.True(button.activeSelf));
		Press("MoreGamesSlidingMenu(Clone)", "knobArrowButtonClicked");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(stick.activeSelf);
		Assert.All(shown, button => Assert.False(button.activeSelf));
	}

	/// Outside the match the sliding menu opens and closes with no joystick to hide.
	[Fact]
	public void SlidingMenuInTheMenuSceneNeedsNoJoystick()
	{
		Menu();
		Open("SubMenus/MoreGamesSlidingMenu");
		Press("MoreGamesSlidingMenu(Clone)", "knobArrowButtonClicked");
		Assert.Equal(0f, Time.timeScale);
		Press("MoreGamesSlidingMenu(Clone)", "knobArrowButtonClicked");
		Assert.Equal(1f, Time.timeScale);
	}
}
