using UnityEngine;

/// <summary>
/// Shared step of the network managers, as AdmobUIManager does it: a ready ad is shown and quiets
/// the lower priorities; the next one is always requested.
/// </summary>
public abstract class NetworkAdUIManager : MonoBehaviour
{
	protected void ShowOrRequest(AdNetwork network, string placement)
	{
		if (network.IsReady(placement))
		{
			network.Show(placement);
			AdConstants.shouldAdDisplay = false;
		}
		network.Request(placement);
	}
}
