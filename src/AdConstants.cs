/// <summary>
/// Ad settings read by AdManager, the network managers and the menus. A priority string is the
/// rank (from 1) at which a network is tried on a screen; an empty string turns it off there.
/// The f...ShowAfterCount thresholds are the full-screen rates, b...ShowAfterCount the banner rates.
/// </summary>
public class AdConstants
{
	public static int adVersion = 1;

	/// <summary>
	/// These are the screens an ad can be tied to. Every screen except OnMoreScreens has a block of
	/// f and b settings below; OnMoreScreens uses the moreScreens fields instead.
	/// </summary>
	public enum States { OnBecomeActive, OnGameover, OnLevelsMenu, OnMoreScreens, OnPause, OnPlaying, OnMainMenu }

	/// <summary>
	/// Holds the screen that is showing now. The setting blocks below are grouped by these same
	/// screens.
	/// </summary>
	public static States currentState;
	public static int adPriorityNumber;
	/// <summary>
	/// NetworkAdUIManager.ShowOrRequest clears shouldAdDisplay each time a network actually shows
	/// an ad.
	/// </summary>
	public static bool shouldAdDisplay, shouldBannerAdDisplay;

	/// <summary>
	/// Returns true until the remove-ads purchase stores 1 under adsTurnedOff in PlayerPrefs. Both
	/// spellings end in that same PlayerPrefs check.
	/// </summary>
	public static bool shoudDisplayAds()
	{
		return StoreItemsManagerScript.shouldDisplayAds();
	}

	// Ad unit ids and AdColony zones
	public static string admobBannerId = "admob-banner-unit", admobIntersitialId = "admob-interstitial-unit";
	public static string adColonyZone1 = "adcolony-zone-1", adColonyZone2 = "adcolony-zone-2";

	// OnBecomeActive
	public static float fOnBecomeActiveShowAfterCount = 0.3f, bOnBecomeActiveShowAfterCount = 1f;
	/// <summary>
	/// Every screen block ranks the full-screen networks the same way: AdMob 1, Chartboost 2, Unity
	/// Ads 3, AdColony 4, Vungle 5 and PlayHaven 6. Chartboost video and Amazon have an empty
	/// string, so they are off.
	/// </summary>
	public static string fOnBecomeActiveAdmobFullScreen = "1", fOnBecomeActiveChartbhoost = "2", fOnBecomeActiveUnityAdVideo = "3", fOnBecomeActiveAdColonyVideo = "4";
	public static string fOnBecomeActiveVungleVideo = "5", fOnBecomeActivePlayhaven = "6", fOnBecomeActiveChartbhoostVideoAd = "", fOnBecomeActiveAmazonFullScreen = "";
	/// <summary>
	/// On every screen except the main menu, the AdMob banner ranks first and the Amazon banner is
	/// off.
	/// </summary>
	public static string bOnBecomeActiveAdmob = "1", bOnBecomeActiveAmazon = "";

	// OnGameover
	public static float fOnGameoverShowAfterCount = 0.3f, bOnGameoverShowAfterCount = 1f;
	public static string fOnGameoverAdmobFullScreen = "1", fOnGameoverChartbhoost = "2", fOnGameoverUnityAdVideo = "3", fOnGameoverAdColonyVideo = "4";
	public static string fOnGameoverVungleVideo = "5", fOnGameoverPlayhaven = "6", fOnGameoverChartbhoostVideoAd = "", fOnGameoverAmazonFullScreen = "";
	public static string bOnGameoverAdmob = "1", bOnGameoverAmazon = "";

	// OnLevelsMenu
	public static float fOnLevelsMenuShowAfterCount = 0.3f, bOnLevelsMenuShowAfterCount = 1f;
	public static string fOnLevelsMenuAdmobFullScreen = "1", fOnLevelsMenuChartbhoost = "2", fOnLevelsMenuUnityAdVideo = "3", fOnLevelsMenuAdColonyVideo = "4";
	public static string fOnLevelsMenuVungleVideo = "5", fOnLevelsMenuPlayhaven = "6", fOnLevelsMenuChartbhoostVideoAd = "", fOnLevelsMenuAmazonFullScreen = "";
	public static string bOnLevelsMenuAdmob = "1", bOnLevelsMenuAmazon = "";

	// OnPause
	public static float fOnPauseShowAfterCount = 0.3f, bOnPauseShowAfterCount = 1f;
	public static string fOnPauseAdmobFullScreen = "1", fOnPauseChartbhoost = "2", fOnPauseUnityAdVideo = "3", fOnPauseAdColonyVideo = "4";
	public static string fOnPauseVungleVideo = "5", fOnPausePlayhaven = "6", fOnPauseChartbhoostVideoAd = "", fOnPauseAmazonFullScreen = "";
	public static string bOnPauseAdmob = "1", bOnPauseAmazon = "";

	// OnPlaying
	public static float fOnPlayingShowAfterCount = 0.3f, bOnPlayingShowAfterCount = 1f;
	public static string fOnPlayingAdmobFullScreen = "1", fOnPlayingChartbhoost = "2", fOnPlayingUnityAdVideo = "3", fOnPlayingAdColonyVideo = "4";
	public static string fOnPlayingVungleVideo = "5", fOnPlayingPlayhaven = "6", fOnPlayingChartbhoostVideoAd = "", fOnPlayingAmazonFullScreen = "";
	public static string bOnPlayingAdmob = "1", bOnPlayingAmazon = "";

	// OnMainMenu
	public static float fOnMainMenuShowAfterCount = 0.3f, bOnMainMenuShowAfterCount = 1f;
	public static string fOnMainMenuAdmobFullScreen = "1", fOnMainMenuChartbhoost = "2", fOnMainMenuUnityAdVideo = "3", fOnMainMenuAdColonyVideo = "4";
	public static string fOnMainMenuVungleVideo = "5", fOnMainMenuPlayhaven = "6", fOnMainMenuChartbhoostVideoAd = "", fOnMainMenuAmazonFullScreen = "";
	// The main menu has no banner of its own: BOnMainMenuAd only takes the match's banner off.
	public static string bOnMainMenuAdmob = "", bOnMainMenuAmazon = "";

	// OnMoreScreens
	public static string moreScreensChartbhoost = "1", moreScreensDeveloperAccountLink = "2";
	public static string moreScreensPlayhaven = "", moreScreensAdColonyVideo = "", moreScreensVungleVideo = "", moreScreensFeatureGameLink = "";

	// More-games links
	public static string moreGamesLink1 = "https://example.com/games/1", moreGamesLink2 = "https://example.com/games/2", moreGamesLink3 = "https://example.com/games/3";
	public static string moreGamesLink4 = "https://example.com/games/4", moreGamesLink5 = "https://example.com/games/5";
	public static string moreGamesFeatureLink = "https://example.com/games/feature", moreGamesDeveloperAccountLink = "https://example.com/developer";
	public static string moreGamesFeatureSprite = "1";
}
