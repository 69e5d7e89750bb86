/// <summary>
/// Shows a Vungle video if one is ready, then requests another.
/// </summary>
public class VungleUIManager : NetworkAdUIManager
{
	public void ShowVideo() { ShowOrRequest(AdNetwork.Vungle, "video"); }
}
