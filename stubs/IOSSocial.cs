// Stand-in for the iOS social plugin's native part: this host is no iOS device, so a request is only printed.
using UnityEngine;

public class IOS_SocialPluginManagerScript {

	public static void OpenAppstoreUrlForId(string id) {
		Debug.Log("IOS_SocialPluginManagerScript: OpenAppstoreUrlForId " + id);
	}
}
