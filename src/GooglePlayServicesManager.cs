using UnityEngine;

/// <summary>
/// Connects to Google Play games services on request; once connected it does what the request's
/// tag asks ("leaderboard" opens the leaderboards).
/// </summary>
public class GooglePlayServicesManager : MonoBehaviour {

	private string requestTag;

	public void intializeGooglePlayServices(string tag) {
		requestTag = tag;
		GooglePlayConnection.connected -= OnConnected;
		GooglePlayConnection.connected += OnConnected;
		GooglePlayConnection.connect();
	}

	private void OnConnected() {
		GooglePlayConnection.connected -= OnConnected;
		if (requestTag == "leaderboard") {
			SA_Singleton<GooglePlayManager>.Instance.ShowLeaderBoardsUI();
		}
	}
}
