// Stand-in for the Android native plugin: dialogs, the Google Play connection and leaderboards; prints and keeps what it showed.
using System.Collections.Generic;
using UnityEngine;

public class AndroidNative {

	// Everything the plugin showed, in order.
	public static List<string> shown = new List<string>();

	public static void Show(string what) {
		Debug.Log("AndroidNative: " + what);
		shown.Add(what);
	}
}

public class AndroidDialog {

	public static void Create(string title, string message) {
		AndroidNative.Show("dialog: " + title + ": " + message);
	}
}

public enum GPConnectionState {
	STATE_DISCONNECTED,
	STATE_CONNECTING,
	STATE_CONNECTED
}

public class GooglePlayConnection {

	public static GPConnectionState state = GPConnectionState.STATE_DISCONNECTED;
	public static event System.Action connected;

	// Connects on the next frame, then tells the listeners.
	public static void connect() {
		state = GPConnectionState.STATE_CONNECTING;
		Debug.Log("GooglePlayConnection: connecting");
		Engine.Queue(() => {
			state = GPConnectionState.STATE_CONNECTED;
			Debug.Log("GooglePlayConnection: connected");
			if (connected != null) {
				connected();
			}
		});
	}
}

public class SA_Singleton<T> where T : class, new() {

	private static T single;

	public static T Instance {
		get {
			if (single == null) {
				single = new T();
			}
			return single;
		}
	}

	public static T instance {
		get { return Instance; }
	}
}

public class GooglePlayManager {

	public void ShowLeaderBoardsUI() {
		AndroidNative.Show("leaderboards");
	}

	public void showLeaderBoard(string id) {
		AndroidNative.Show("leaderboard: " + id);
	}
}
