/// <summary>
/// Shows a Unity Ads video if one is ready, then requests another.
/// </summary>
public class UnityAdUIManager : NetworkAdUIManager
{
	public void PlayAVideo() { ShowOrRequest(AdNetwork.UnityAds, "video"); }
}
