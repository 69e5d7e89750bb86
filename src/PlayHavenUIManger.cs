/// <summary>
/// PlayHaven interstitial, become-active and more-games placements, each shown if ready and always
/// requested again.
/// </summary>
public class PlayHavenUIManger : NetworkAdUIManager
{
	public void ShowPlayhavenInterstital() { ShowOrRequest(AdNetwork.PlayHaven, "interstitial"); }

	public void ShowPlayhavenOnBecomeActive() { ShowOrRequest(AdNetwork.PlayHaven, "become active"); }

	public void ShowPlayhavenMoreGames() { ShowOrRequest(AdNetwork.PlayHaven, "more games"); }
}
