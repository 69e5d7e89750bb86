/// <summary>
/// Chartboost interstitial, video and more-games placements, each shown if already loaded and then
/// always requested again.
/// </summary>
public class ChartbhoostUIManager : NetworkAdUIManager
{
	public void ShowChartBhoostInterstitial() { ShowOrRequest(AdNetwork.Chartboost, "interstitial"); }

	public void ShowChartBhoostVideo() { ShowOrRequest(AdNetwork.Chartboost, "video"); }

	public void ShowChartBhoostMoreGames() { ShowOrRequest(AdNetwork.Chartboost, "more games"); }
}
