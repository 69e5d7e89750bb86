/// <summary>
/// Shows an AdColony video in the given zone if one is ready, and always requests another.
/// </summary>
public class AdColonyUIManager : NetworkAdUIManager
{
	public void PlayAVideo(string zone) { ShowOrRequest(AdNetwork.AdColony, zone); }
}
